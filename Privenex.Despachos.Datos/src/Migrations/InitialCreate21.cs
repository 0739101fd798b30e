/*
 * Adds the nullable double columns Ingreso, Egreso and Saldo to DepositosAfectaciones, and Down
 * drops them in reverse order.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate21 : DbMigration
    {
        public override void Up()
        {
            // Existing rows receive null in all three columns because no default is given, and
            // nothing here computes Saldo from the other two.
            AddColumn("dbo.DepositosAfectaciones", "Ingreso", c => c.Double());
            AddColumn("dbo.DepositosAfectaciones", "Egreso", c => c.Double());
            AddColumn("dbo.DepositosAfectaciones", "Saldo", c => c.Double());
        }
        
        public override void Down()
        {
            DropColumn("dbo.DepositosAfectaciones", "Saldo");
            DropColumn("dbo.DepositosAfectaciones", "Egreso");
            DropColumn("dbo.DepositosAfectaciones", "Ingreso");
        }
    }
}

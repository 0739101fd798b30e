/*
 * Converts the Ingreso, Egreso and Saldo columns of dbo.DepositosAfectaciones from double to
 * decimal(18,2) on Up, and back to double on Down.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class InitialCreate22 : DbMigration
    {
        public override void Up()
        {
            // Precision 18 with scale 2 allows up to 16 digits before the decimal point and
            // exactly two after it.
            AlterColumn("dbo.DepositosAfectaciones", "Ingreso", c => c.Decimal(precision: 18, scale: 2));
            AlterColumn("dbo.DepositosAfectaciones", "Egreso", c => c.Decimal(precision: 18, scale: 2));
            AlterColumn("dbo.DepositosAfectaciones", "Saldo", c => c.Decimal(precision: 18, scale: 2));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.DepositosAfectaciones", "Saldo", c => c.Double());
            AlterColumn("dbo.DepositosAfectaciones", "Egreso", c => c.Double());
            AlterColumn("dbo.DepositosAfectaciones", "Ingreso", c => c.Double());
        }
    }
}

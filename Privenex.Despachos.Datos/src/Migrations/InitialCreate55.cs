/*
 * Schema migration that adds a nullable TransferidoDespacho date-time column to
 * dbo.DepositosAfectaciones; Down reverses Up.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate55 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.DepositosAfectaciones", "TransferidoDespacho", c => c.DateTime());
        }
        
        public override void Down()
        {
            // Dropping the column discards any values stored in it.
            DropColumn("dbo.DepositosAfectaciones", "TransferidoDespacho");
        }
    }
}

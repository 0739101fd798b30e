/*
 * Adds a nullable date-time column TransferidoDespacho to dbo.Item in Up, while Down drops it and
 * discards any values stored since.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate32 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Item", "TransferidoDespacho", c => c.DateTime());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Item", "TransferidoDespacho");
        }
    }
}

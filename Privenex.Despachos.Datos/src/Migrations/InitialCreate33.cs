/*
 * Adds a nullable date-time column TransferidoDespacho to dbo.Item_Liquidacion, leaving existing
 * rows null, and Down drops the column with its data.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate33 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Item_Liquidacion", "TransferidoDespacho", c => c.DateTime());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Item_Liquidacion", "TransferidoDespacho");
        }
    }
}

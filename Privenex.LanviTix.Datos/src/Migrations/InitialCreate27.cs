/*
 * Adds and removes the required EsVentanaError flag on VentanaRensatix.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate27 : DbMigration
    {
        public override void Up()
        {
            // The false default fills existing rows, so the non-null column can be added to a
            // table that already has data.
            AddColumn("dbo.VentanaRensatix", "EsVentanaError", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.VentanaRensatix", "EsVentanaError");
        }
    }
}

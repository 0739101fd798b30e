/*
 * Adds a required FechaConversion date-time column to ProcesoConversionLicencia on Up, and Down
 * drops it along with its stored dates.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class InitialCreate24 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.ProcesoConversionLicencia", "FechaConversion", c => c.DateTime(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ProcesoConversionLicencia", "FechaConversion");
        }
    }
}

/*
 * Adds the Salteada flag to RespuestaVentanaRensatix and progress fields to ConversionLicencia;
 * Down removes them in reverse order.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate55 : DbMigration
    {
        public override void Up()
        {
            // Required boolean, so existing rows need a value when it is added, as with Progreso
            // below.
            AddColumn("dbo.RespuestaVentanaRensatix", "Salteada", c => c.Boolean(nullable: false));
            AddColumn("dbo.ConversionLicencia", "Progreso", c => c.Single(nullable: false));
            AddColumn("dbo.ConversionLicencia", "DescripcionProgreso", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ConversionLicencia", "DescripcionProgreso");
            DropColumn("dbo.ConversionLicencia", "Progreso");
            DropColumn("dbo.RespuestaVentanaRensatix", "Salteada");
        }
    }
}

/*
 * Adds progress tracking to HistorialAcciones and a Hash column to NotificacionRensatix; Down
 * drops the same four columns in reverse order.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate53 : DbMigration
    {
        public override void Up()
        {
            // Not nullable, so rows already in the table must be given a value when the column is
            // added; ItemActual below stays nullable.
            AddColumn("dbo.HistorialAcciones", "Progreso", c => c.Single(nullable: false));
            AddColumn("dbo.HistorialAcciones", "DescripcionProgreso", c => c.String());
            AddColumn("dbo.HistorialAcciones", "ItemActual", c => c.Int());
            // Hash has no length limit.
            AddColumn("dbo.NotificacionRensatix", "Hash", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.NotificacionRensatix", "Hash");
            DropColumn("dbo.HistorialAcciones", "ItemActual");
            DropColumn("dbo.HistorialAcciones", "DescripcionProgreso");
            DropColumn("dbo.HistorialAcciones", "Progreso");
        }
    }
}

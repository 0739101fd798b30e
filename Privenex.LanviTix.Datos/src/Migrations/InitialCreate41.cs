/*
 * Adds a required status column to ProcesoConversionLicencia, indexed and keyed to
 * EstadoProcesoConversionLicencia. Down removes the key, then the index, then the column, because
 * the column cannot be dropped while they reference it.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate41 : DbMigration
    {
        public override void Up()
        {
            // Existing processes are taken as finished (Finalizado, 4, seeded by InitialCreate40),
            // so the foreign key below finds their status.
            AddColumn("dbo.ProcesoConversionLicencia", "EstadoProcesoConversionLicenciaID", c => c.Int(nullable: false, defaultValue: 4));
            CreateIndex("dbo.ProcesoConversionLicencia", "EstadoProcesoConversionLicenciaID");
            // With cascadeDelete, removing a status row also deletes the licence-conversion
            // processes that use it.
            AddForeignKey("dbo.ProcesoConversionLicencia", "EstadoProcesoConversionLicenciaID", "dbo.EstadoProcesoConversionLicencia", "ID", cascadeDelete: true);
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.ProcesoConversionLicencia", "EstadoProcesoConversionLicenciaID", "dbo.EstadoProcesoConversionLicencia");
            DropIndex("dbo.ProcesoConversionLicencia", new[] { "EstadoProcesoConversionLicenciaID" });
            DropColumn("dbo.ProcesoConversionLicencia", "EstadoProcesoConversionLicenciaID");
        }
    }
}

/*
 * Entity Framework 6 migration that folds the despacho, archivo-despacho and conversion-licencia
 * process tables into one dbo.Proceso table, told apart by a Discriminator column in the shape EF
 * uses for table-per-hierarchy mapping. Up renames the despacho table, adds the other subtypes'
 * columns, re-indexes and drops the old tables; Down rebuilds them and reverses each step in the
 * opposite order.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate45 : DbMigration
    {
        public override void Up()
        {
            // The rename comes first, so existing despacho rows stay in place and every later step
            // addresses dbo.Proceso.
            RenameTable("dbo.ProcesoDespacho", "Proceso");
            // SQL Server won't alter an indexed column, so this index is dropped before the
            // AlterColumn below and recreated after it.
            DropIndex("dbo.Proceso", new[] { "EstadoProcesoDespachoID" });
            DropIndex("dbo.ProcesoArchivoDespacho", new[] { "ArchivoDespachoID" });
            DropIndex("dbo.ProcesoArchivoDespacho", new[] { "EstadoProcesoArchivoDespachoID" });
            DropIndex("dbo.ProcesoConversionLicencia", new[] { "ConversionLicenciaID" });
            DropIndex("dbo.ProcesoConversionLicencia", new[] { "EstadoProcesoConversionLicenciaID" });
            // Rows of one subtype leave the other subtypes' columns empty, so these must be
            // nullable.
            AddColumn("dbo.Proceso", "ArchivoDespachoID", c => c.Int());
            AddColumn("dbo.Proceso", "EstadoProcesoArchivoDespachoID", c => c.Int());
            AddColumn("dbo.Proceso", "ConversionLicenciaID", c => c.Int());
            AddColumn("dbo.Proceso", "EstadoProcesoConversionLicenciaID", c => c.Int());
            // The default fills the new column for every existing row, all of which came from the
            // renamed despacho table.
            AddColumn("dbo.Proceso", "Discriminator", c => c.String(nullable: false, maxLength: 128, defaultValue: "ProcesoDespacho"));
            // Made nullable because archivo and conversion rows carry no despacho state.
            AlterColumn("dbo.Proceso", "EstadoProcesoDespachoID", c => c.Int());
            CreateIndex("dbo.Proceso", "EstadoProcesoDespachoID");
            CreateIndex("dbo.Proceso", "ArchivoDespachoID");
            CreateIndex("dbo.Proceso", "EstadoProcesoArchivoDespachoID");
            CreateIndex("dbo.Proceso", "ConversionLicenciaID");
            CreateIndex("dbo.Proceso", "EstadoProcesoConversionLicenciaID");
            // The old tables go only after the merged table's columns and indexes are in place.
            DropTable("dbo.ProcesoArchivoDespacho");
            DropTable("dbo.ProcesoConversionLicencia");
        }
        
        public override void Down()
        {
            // Only the primary key is declared here; the foreign-key indexes are recreated at the
            // end.
            CreateTable(
                "dbo.ProcesoConversionLicencia",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        ConversionLicenciaID = c.Int(),
                        Intentos = c.Int(nullable: false),
                        UltimaFechaEjecucion = c.DateTime(nullable: false),
                        EfectividadSubproceso = c.Long(nullable: false),
                        EstadoProcesoConversionLicenciaID = c.Int(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.ProcesoArchivoDespacho",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        ArchivoDespachoID = c.Int(nullable: false),
                        Intentos = c.Int(nullable: false),
                        UltimaFechaIntento = c.DateTime(nullable: false),
                        EfectividadSubproceso = c.Long(nullable: false),
                        EstadoProcesoArchivoDespachoID = c.Int(),
                    })
                .PrimaryKey(t => t.ID);
            
            // Indexes are dropped before any column on them is altered or dropped.
            DropIndex("dbo.Proceso", new[] { "EstadoProcesoConversionLicenciaID" });
            DropIndex("dbo.Proceso", new[] { "ConversionLicenciaID" });
            DropIndex("dbo.Proceso", new[] { "EstadoProcesoArchivoDespachoID" });
            DropIndex("dbo.Proceso", new[] { "ArchivoDespachoID" });
            DropIndex("dbo.Proceso", new[] { "EstadoProcesoDespachoID" });
            // Fails if any row still holds null here, for example a row of another subtype.
            AlterColumn("dbo.Proceso", "EstadoProcesoDespachoID", c => c.Int(nullable: false));
            DropColumn("dbo.Proceso", "Discriminator");
            DropColumn("dbo.Proceso", "EstadoProcesoConversionLicenciaID");
            DropColumn("dbo.Proceso", "ConversionLicenciaID");
            DropColumn("dbo.Proceso", "EstadoProcesoArchivoDespachoID");
            DropColumn("dbo.Proceso", "ArchivoDespachoID");
            CreateIndex("dbo.ProcesoConversionLicencia", "EstadoProcesoConversionLicenciaID");
            CreateIndex("dbo.ProcesoConversionLicencia", "ConversionLicenciaID");
            CreateIndex("dbo.ProcesoArchivoDespacho", "EstadoProcesoArchivoDespachoID");
            CreateIndex("dbo.ProcesoArchivoDespacho", "ArchivoDespachoID");
            CreateIndex("dbo.Proceso", "EstadoProcesoDespachoID");
            // Renamed last, since every earlier step refers to dbo.Proceso.
            RenameTable("dbo.Proceso", "ProcesoDespacho");
        }
    }
}

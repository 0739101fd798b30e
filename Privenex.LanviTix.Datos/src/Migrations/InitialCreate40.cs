/*
 * Moves the dispatch-file status link from ArchivoDespacho to ProcesoArchivoDespacho, gives
 * ProcesoDespacho a status link, and creates and seeds status lookup tables. Up seeds the lookup
 * rows before adding the non-null columns whose defaults must match them, then indexes and
 * constrains those columns. Down reverses the steps.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate40 : DbMigration
    {
        public override void Up()
        {
            // The old key and index go first because SQL Server will not drop a column they still
            // reference.
            DropForeignKey("dbo.ArchivoDespacho", "EstadoProcesoArchivoDespachoID", "dbo.EstadoProcesoArchivoDespacho");
            DropIndex("dbo.ArchivoDespacho", new[] { "EstadoProcesoArchivoDespachoID" });
            CreateTable(
                "dbo.EstadoProcesoDespacho",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Nombre = c.String(),
                    })
                .PrimaryKey(t => t.ID);
            
            CreateTable(
                "dbo.EstadoProcesoConversionLicencia",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Nombre = c.String(),
                    })
                .PrimaryKey(t => t.ID);
            
            // The new status tables get the states of EstadoProcesoDespachoEnum and
            // EstadoProcesoConversionLicenciaEnum, so existing process rows can point at one.
            Sql("SET IDENTITY_INSERT dbo.EstadoProcesoDespacho ON; INSERT INTO dbo.EstadoProcesoDespacho (ID, Nombre) VALUES (1, 'Pendiente'), (2, 'IniciandoSesion'), (3, 'Procesando'), (4, 'Finalizado'); SET IDENTITY_INSERT dbo.EstadoProcesoDespacho OFF");
            // IDENTITY_INSERT lets the seed fix the IDs. It is switched off in the same batch
            // because only one table per session may have it on.
            Sql("SET IDENTITY_INSERT dbo.EstadoProcesoConversionLicencia ON; INSERT INTO dbo.EstadoProcesoConversionLicencia (ID, Nombre) VALUES (1, 'Pendiente'), (2, 'IniciandoSesion'), (3, 'Cargando'), (4, 'Finalizado'); SET IDENTITY_INSERT dbo.EstadoProcesoConversionLicencia OFF");
            // Existing processes are taken as finished: Finalizado is 4 for dispatches and 1014
            // for dispatch files.
            AddColumn("dbo.ProcesoDespacho", "EstadoProcesoDespachoID", c => c.Int(nullable: false, defaultValue: 4));
            // AddForeignKey below checks existing rows, so ID 1014 must already exist in
            // EstadoProcesoArchivoDespacho.
            AddColumn("dbo.ProcesoArchivoDespacho", "EstadoProcesoArchivoDespachoID", c => c.Int(nullable: false, defaultValue: 1014));
            CreateIndex("dbo.ProcesoDespacho", "EstadoProcesoDespachoID");
            CreateIndex("dbo.ProcesoArchivoDespacho", "EstadoProcesoArchivoDespachoID");
            // With cascadeDelete, deleting a status row deletes every process row pointing at it.
            AddForeignKey("dbo.ProcesoDespacho", "EstadoProcesoDespachoID", "dbo.EstadoProcesoDespacho", "ID", cascadeDelete: true);
            AddForeignKey("dbo.ProcesoArchivoDespacho", "EstadoProcesoArchivoDespachoID", "dbo.EstadoProcesoArchivoDespacho", "ID", cascadeDelete: true);
            // The old per-file status values are dropped here, and nothing copies them to
            // ProcesoArchivoDespacho.
            DropColumn("dbo.ArchivoDespacho", "EstadoProcesoArchivoDespachoID");
        }
        
        public override void Down()
        {
            // The restored column is nullable, so it can be added to existing rows without a
            // default. Its earlier values do not come back.
            AddColumn("dbo.ArchivoDespacho", "EstadoProcesoArchivoDespachoID", c => c.Int());
            DropForeignKey("dbo.ProcesoArchivoDespacho", "EstadoProcesoArchivoDespachoID", "dbo.EstadoProcesoArchivoDespacho");
            DropForeignKey("dbo.ProcesoDespacho", "EstadoProcesoDespachoID", "dbo.EstadoProcesoDespacho");
            DropIndex("dbo.ProcesoArchivoDespacho", new[] { "EstadoProcesoArchivoDespachoID" });
            DropIndex("dbo.ProcesoDespacho", new[] { "EstadoProcesoDespachoID" });
            DropColumn("dbo.ProcesoArchivoDespacho", "EstadoProcesoArchivoDespachoID");
            DropColumn("dbo.ProcesoDespacho", "EstadoProcesoDespachoID");
            DropTable("dbo.EstadoProcesoConversionLicencia");
            DropTable("dbo.EstadoProcesoDespacho");
            // The index and key can return only once the column exists again, and this key has no
            // cascade delete.
            CreateIndex("dbo.ArchivoDespacho", "EstadoProcesoArchivoDespachoID");
            AddForeignKey("dbo.ArchivoDespacho", "EstadoProcesoArchivoDespachoID", "dbo.EstadoProcesoArchivoDespacho", "ID");
        }
    }
}

/*
 * Adds a Proceso table with an identity key and three child tables, ProcesoArchivoDespacho,
 * ProcesoConversionLicencia and ProcesoDespacho. In each child table, ID is both the primary key
 * and a foreign key to Proceso, so every child row shares the number of one Proceso row. Up builds
 * the parent first so the child keys can point at it, and Down removes constraints, indexes and
 * then tables in reverse order. The Estado, ArchivoDespacho, ConversionLicencia and LanviTix_DDT
 * tables are referenced but not created here, so they must already exist when Up runs.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate50 : DbMigration
    {
        /// <summary>
        /// The order of the CreateTable calls matters because every child table below declares a
        /// foreign key to dbo.Proceso, which must exist first.
        /// </summary>
        public override void Up()
        {
            // Proceso is the only table here whose ID is generated by the database;
            // EstadoProcesoID is a plain nullable int with no foreign key or index declared in
            // this migration.
            CreateTable(
                "dbo.Proceso",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        Fecha = c.DateTime(nullable: false),
                        FechaUltimoDespacho = c.DateTime(),
                        Serial = c.Long(nullable: false),
                        EstadoProcesoID = c.Int(),
                    })
                .PrimaryKey(t => t.ID);
            
            // ID has no identity, so its value must be taken from an existing Proceso row. The ID
            // foreign key has no cascade, so a Proceso with a linked row here cannot be deleted
            // while that row remains. Both other keys cascade, so deleting an ArchivoDespacho or
            // an EstadoProcesoArchivoDespacho also deletes its rows here.
            CreateTable(
                "dbo.ProcesoArchivoDespacho",
                c => new
                    {
                        ID = c.Int(nullable: false),
                        ArchivoDespachoID = c.Int(nullable: false),
                        EstadoProcesoArchivoDespachoID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.Proceso", t => t.ID)
                .ForeignKey("dbo.ArchivoDespacho", t => t.ArchivoDespachoID, cascadeDelete: true)
                .ForeignKey("dbo.EstadoProcesoArchivoDespacho", t => t.EstadoProcesoArchivoDespachoID, cascadeDelete: true)
                .Index(t => t.ID)
                .Index(t => t.ArchivoDespachoID)
                .Index(t => t.EstadoProcesoArchivoDespachoID);
            
            // Uses the same shared-key layout as ProcesoArchivoDespacho, except that
            // ConversionLicenciaID is nullable and has no cascade, so a row may exist without a
            // license conversion; only the state key cascades.
            CreateTable(
                "dbo.ProcesoConversionLicencia",
                c => new
                    {
                        ID = c.Int(nullable: false),
                        ConversionLicenciaID = c.Int(),
                        EstadoProcesoConversionLicenciaID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.Proceso", t => t.ID)
                .ForeignKey("dbo.ConversionLicencia", t => t.ConversionLicenciaID)
                .ForeignKey("dbo.EstadoProcesoConversionLicencia", t => t.EstadoProcesoConversionLicenciaID, cascadeDelete: true)
                .Index(t => t.ID)
                .Index(t => t.ConversionLicenciaID)
                .Index(t => t.EstadoProcesoConversionLicenciaID);
            
            // LanviTix_DDTID is nullable without cascade. Deleting a row in
            // EstadoProcesoDespacho cascades and removes every process in that state.
            CreateTable(
                "dbo.ProcesoDespacho",
                c => new
                    {
                        ID = c.Int(nullable: false),
                        LanviTix_DDTID = c.Int(),
                        EstadoProcesoDespachoID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.Proceso", t => t.ID)
                .ForeignKey("dbo.LanviTix_DDT", t => t.LanviTix_DDTID)
                .ForeignKey("dbo.EstadoProcesoDespacho", t => t.EstadoProcesoDespachoID, cascadeDelete: true)
                .Index(t => t.ID)
                .Index(t => t.LanviTix_DDTID)
                .Index(t => t.EstadoProcesoDespachoID);
            
        }
        
        /// <summary>
        /// Foreign keys are dropped first so that the indexes on those columns and the referenced
        /// tables can then be dropped without constraint errors.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("dbo.ProcesoDespacho", "EstadoProcesoDespachoID", "dbo.EstadoProcesoDespacho");
            DropForeignKey("dbo.ProcesoDespacho", "LanviTix_DDTID", "dbo.LanviTix_DDT");
            DropForeignKey("dbo.ProcesoDespacho", "ID", "dbo.Proceso");
            DropForeignKey("dbo.ProcesoConversionLicencia", "EstadoProcesoConversionLicenciaID", "dbo.EstadoProcesoConversionLicencia");
            DropForeignKey("dbo.ProcesoConversionLicencia", "ConversionLicenciaID", "dbo.ConversionLicencia");
            DropForeignKey("dbo.ProcesoConversionLicencia", "ID", "dbo.Proceso");
            DropForeignKey("dbo.ProcesoArchivoDespacho", "EstadoProcesoArchivoDespachoID", "dbo.EstadoProcesoArchivoDespacho");
            DropForeignKey("dbo.ProcesoArchivoDespacho", "ArchivoDespachoID", "dbo.ArchivoDespacho");
            DropForeignKey("dbo.ProcesoArchivoDespacho", "ID", "dbo.Proceso");
            DropIndex("dbo.ProcesoDespacho", new[] { "EstadoProcesoDespachoID" });
            DropIndex("dbo.ProcesoDespacho", new[] { "LanviTix_DDTID" });
            DropIndex("dbo.ProcesoDespacho", new[] { "ID" });
            DropIndex("dbo.ProcesoConversionLicencia", new[] { "EstadoProcesoConversionLicenciaID" });
            DropIndex("dbo.ProcesoConversionLicencia", new[] { "ConversionLicenciaID" });
            DropIndex("dbo.ProcesoConversionLicencia", new[] { "ID" });
            DropIndex("dbo.ProcesoArchivoDespacho", new[] { "EstadoProcesoArchivoDespachoID" });
            DropIndex("dbo.ProcesoArchivoDespacho", new[] { "ArchivoDespachoID" });
            DropIndex("dbo.ProcesoArchivoDespacho", new[] { "ID" });
            // Child tables are dropped before dbo.Proceso, which their ID keys referenced; the
            // referenced lookup tables stay because this migration did not create them.
            DropTable("dbo.ProcesoDespacho");
            DropTable("dbo.ProcesoConversionLicencia");
            DropTable("dbo.ProcesoArchivoDespacho");
            DropTable("dbo.Proceso");
        }
    }
}

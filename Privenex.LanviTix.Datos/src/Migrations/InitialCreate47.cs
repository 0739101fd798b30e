/*
 * Removes three process-tracking tables and, on rollback, rebuilds them with the same columns,
 * indexes and foreign keys. Each table holds run rows with an identity ID, a link to a work item,
 * a required link to a state table, registration and update dates, and a user id. Up removes
 * constraints, then indexes, then tables; Down runs that order backwards so every key lands on an
 * existing table and indexed column.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate47 : DbMigration
    {
        /// <summary>
        /// Each drop names the table pair by column, so the constraint and index removed must match
        /// the names Down creates.
        /// </summary>
        public override void Up()
        {
            // Constraints go first, before the indexes built on the same columns, mirroring Down,
            // which adds indexes before keys.
            DropForeignKey("dbo.ProcesoDespacho", "LanviTix_DDTID", "dbo.LanviTix_DDT");
            DropForeignKey("dbo.ProcesoDespacho", "EstadoProcesoDespachoID", "dbo.EstadoProcesoDespacho");
            DropForeignKey("dbo.ProcesoArchivoDespacho", "ArchivoDespachoID", "dbo.ArchivoDespacho");
            DropForeignKey("dbo.ProcesoArchivoDespacho", "EstadoProcesoArchivoDespachoID", "dbo.EstadoProcesoArchivoDespacho");
            DropForeignKey("dbo.ProcesoConversionLicencia", "ConversionLicenciaID", "dbo.ConversionLicencia");
            DropForeignKey("dbo.ProcesoConversionLicencia", "EstadoProcesoConversionLicenciaID", "dbo.EstadoProcesoConversionLicencia");
            DropIndex("dbo.ProcesoDespacho", new[] { "LanviTix_DDTID" });
            DropIndex("dbo.ProcesoDespacho", new[] { "EstadoProcesoDespachoID" });
            DropIndex("dbo.ProcesoArchivoDespacho", new[] { "ArchivoDespachoID" });
            DropIndex("dbo.ProcesoArchivoDespacho", new[] { "EstadoProcesoArchivoDespachoID" });
            DropIndex("dbo.ProcesoConversionLicencia", new[] { "ConversionLicenciaID" });
            DropIndex("dbo.ProcesoConversionLicencia", new[] { "EstadoProcesoConversionLicenciaID" });
            // Dropping the tables discards their rows, and Down recreates only empty tables.
            DropTable("dbo.ProcesoDespacho");
            DropTable("dbo.ProcesoArchivoDespacho");
            DropTable("dbo.ProcesoConversionLicencia");
        }
        
        /// <summary>
        /// Tables come first, then indexes, then foreign keys, because AddForeignKey needs its
        /// column's table in place.
        /// </summary>
        public override void Down()
        {
            // Here the link column ConversionLicenciaID is nullable, so a run row may exist
            // without a conversion.
            CreateTable(
                "dbo.ProcesoConversionLicencia",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        ConversionLicenciaID = c.Int(),
                        EstadoProcesoConversionLicenciaID = c.Int(nullable: false),
                        FechaRegistro = c.DateTime(nullable: false),
                        FechaActualizacion = c.DateTime(),
                        IDUsuario = c.Long(nullable: false),
                        LanviTix_Codigos_Itrade_ID = c.Int(),
                    })
                .PrimaryKey(t => t.ID);
            
            // ArchivoDespachoID is non-null here, so every run row must point to a dispatch file.
            CreateTable(
                "dbo.ProcesoArchivoDespacho",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        ArchivoDespachoID = c.Int(nullable: false),
                        EstadoProcesoArchivoDespachoID = c.Int(nullable: false),
                        FechaRegistro = c.DateTime(nullable: false),
                        FechaActualizacion = c.DateTime(),
                        IDUsuario = c.Long(nullable: false),
                        LanviTix_Codigos_Itrade_ID = c.Int(),
                    })
                .PrimaryKey(t => t.ID);
            
            // LanviTix_DDTID is nullable, matching the non-cascading key added for it below.
            CreateTable(
                "dbo.ProcesoDespacho",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        LanviTix_DDTID = c.Int(),
                        EstadoProcesoDespachoID = c.Int(nullable: false),
                        FechaRegistro = c.DateTime(nullable: false),
                        FechaActualizacion = c.DateTime(),
                        IDUsuario = c.Long(nullable: false),
                        LanviTix_Codigos_Itrade_ID = c.Int(),
                    })
                .PrimaryKey(t => t.ID);
            
            // One index per foreign key column; LanviTix_Codigos_Itrade_ID is rebuilt in all three
            // tables as a plain nullable int with no index or key.
            CreateIndex("dbo.ProcesoConversionLicencia", "EstadoProcesoConversionLicenciaID");
            CreateIndex("dbo.ProcesoConversionLicencia", "ConversionLicenciaID");
            CreateIndex("dbo.ProcesoArchivoDespacho", "EstadoProcesoArchivoDespachoID");
            CreateIndex("dbo.ProcesoArchivoDespacho", "ArchivoDespachoID");
            CreateIndex("dbo.ProcesoDespacho", "EstadoProcesoDespachoID");
            CreateIndex("dbo.ProcesoDespacho", "LanviTix_DDTID");
            // With cascadeDelete, deleting a state row also deletes every run row in that state.
            AddForeignKey("dbo.ProcesoConversionLicencia", "EstadoProcesoConversionLicenciaID", "dbo.EstadoProcesoConversionLicencia", "ID", cascadeDelete: true);
            // Without cascade, a ConversionLicencia row still referenced by a run row cannot be
            // deleted; run rows whose link is null are unaffected.
            AddForeignKey("dbo.ProcesoConversionLicencia", "ConversionLicenciaID", "dbo.ConversionLicencia", "ID");
            AddForeignKey("dbo.ProcesoArchivoDespacho", "EstadoProcesoArchivoDespachoID", "dbo.EstadoProcesoArchivoDespacho", "ID", cascadeDelete: true);
            // Deleting a dispatch file cascades to its run rows, unlike the optional links to
            // ConversionLicencia and LanviTix_DDT.
            AddForeignKey("dbo.ProcesoArchivoDespacho", "ArchivoDespachoID", "dbo.ArchivoDespacho", "ID", cascadeDelete: true);
            // Same cascade rule as the other two state tables: removing a dispatch state removes
            // its run rows.
            AddForeignKey("dbo.ProcesoDespacho", "EstadoProcesoDespachoID", "dbo.EstadoProcesoDespacho", "ID", cascadeDelete: true);
            AddForeignKey("dbo.ProcesoDespacho", "LanviTix_DDTID", "dbo.LanviTix_DDT", "ID");
        }
    }
}

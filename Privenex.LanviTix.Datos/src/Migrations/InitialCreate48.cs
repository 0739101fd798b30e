/*
 * Creates the dbo.Proceso table through Entity Framework 6 Code First migrations and removes it
 * again on rollback. Up declares the columns, the primary key, six foreign keys to other tables
 * and one index per foreign key column. Down undoes those steps in reverse order. The class is
 * partial, so its migration identity and target model come from the metadata declaration of the
 * same class.
 */
namespace Privenex.LanviTix.Datos.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InitialCreate48 : DbMigration
    {
        /// <summary>
        /// Only ID, FechaInicio, TiempoEjecucion and Observacion are required. The six link columns
        /// are nullable ints, so a row may reference any mix of the linked tables, and the database
        /// does not check a null link against its constraint. Observacion must be a non-null string
        /// of at most 128 characters.
        /// </summary>
        public override void Up()
        {
            // Four of the six links cascade deletes, so removing a row from ArchivoDespacho or any
            // of the three status tables also removes its Proceso rows. Deleting a
            // ConversionLicencia or LanviTix_DDT row that a Proceso still references is
            // rejected instead.
            CreateTable(
                "dbo.Proceso",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        FechaInicio = c.DateTime(nullable: false),
                        FechaFinPlaneado = c.DateTime(),
                        TiempoEjecucion = c.Long(nullable: false),
                        ArchivoDespachoID = c.Int(),
                        EstadoProcesoArchivoDespachoID = c.Int(),
                        TotalRegistros = c.Int(),
                        ConversionLicenciaID = c.Int(),
                        EstadoProcesoConversionLicenciaID = c.Int(),
                        LanviTix_DDTID = c.Int(),
                        EstadoProcesoDespachoID = c.Int(),
                        Observacion = c.String(nullable: false, maxLength: 128),
                    })
                .PrimaryKey(t => t.ID)
                .ForeignKey("dbo.ArchivoDespacho", t => t.ArchivoDespachoID, cascadeDelete: true)
                .ForeignKey("dbo.EstadoProcesoArchivoDespacho", t => t.EstadoProcesoArchivoDespachoID, cascadeDelete: true)
                .ForeignKey("dbo.ConversionLicencia", t => t.ConversionLicenciaID)
                .ForeignKey("dbo.EstadoProcesoConversionLicencia", t => t.EstadoProcesoConversionLicenciaID, cascadeDelete: true)
                .ForeignKey("dbo.LanviTix_DDT", t => t.LanviTix_DDTID)
                .ForeignKey("dbo.EstadoProcesoDespacho", t => t.EstadoProcesoDespachoID, cascadeDelete: true)
                .Index(t => t.ArchivoDespachoID)
                .Index(t => t.EstadoProcesoArchivoDespachoID)
                .Index(t => t.ConversionLicenciaID)
                .Index(t => t.EstadoProcesoConversionLicenciaID)
                .Index(t => t.LanviTix_DDTID)
                .Index(t => t.EstadoProcesoDespachoID);
            
        }
        
        /// <summary>
        /// Reverses Up in the opposite order: the six constraints come off first, then the six
        /// indexes, then the table itself. Every row stored in Proceso is lost on rollback.
        /// </summary>
        public override void Down()
        {
            // Once these six constraints are gone, rows in the referenced tables no longer cascade
            // into Proceso or block deletes because Proceso points at them.
            DropForeignKey("dbo.Proceso", "EstadoProcesoDespachoID", "dbo.EstadoProcesoDespacho");
            DropForeignKey("dbo.Proceso", "LanviTix_DDTID", "dbo.LanviTix_DDT");
            DropForeignKey("dbo.Proceso", "EstadoProcesoConversionLicenciaID", "dbo.EstadoProcesoConversionLicencia");
            DropForeignKey("dbo.Proceso", "ConversionLicenciaID", "dbo.ConversionLicencia");
            DropForeignKey("dbo.Proceso", "EstadoProcesoArchivoDespachoID", "dbo.EstadoProcesoArchivoDespacho");
            DropForeignKey("dbo.Proceso", "ArchivoDespachoID", "dbo.ArchivoDespacho");
            // Each index is found by the name derived from its table and column list, so each
            // array here must name the same column that Up indexed.
            DropIndex("dbo.Proceso", new[] { "EstadoProcesoDespachoID" });
            DropIndex("dbo.Proceso", new[] { "LanviTix_DDTID" });
            DropIndex("dbo.Proceso", new[] { "EstadoProcesoConversionLicenciaID" });
            DropIndex("dbo.Proceso", new[] { "ConversionLicenciaID" });
            DropIndex("dbo.Proceso", new[] { "EstadoProcesoArchivoDespachoID" });
            DropIndex("dbo.Proceso", new[] { "ArchivoDespachoID" });
            DropTable("dbo.Proceso");
        }
    }
}

/*
 * Supplies Entity Framework 6 with the identity and stored target model of the InitialCreate1
 * migration, and defines its Down step. The framework reads Id and Target through the
 * IMigrationMetadata interface. It calls Down when the database is migrated back below this
 * migration. Down removes a foreign key and its index, many columns of Despacho and
 * DespachoPendienteAFIP, and a set of tables.
 */
namespace Privenex.Despachos.Datos.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class InitialCreate1 : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// Looks up resources by this type's name. The Target string is read through it, so a
        /// resource file must be embedded for this class or the lookup fails.
        /// </summary>
        private readonly ResourceManager Resources = new ResourceManager(typeof(InitialCreate1));
        
        string IMigrationMetadata.Id
        {
            // Must stay unchanged once the migration is applied, because the framework matches it
            // against the migration history table and orders migrations by its leading timestamp
            // digits.
            get { return "201811221822189_InitialCreate1"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            // Returns the serialized model snapshot stored under the "Target" key, which the
            // framework compares with the current model to detect pending changes.
            get { return Resources.GetString("Target"); }
        }
        
        public override void Down()
        {
            // The foreign key goes first, then its index. EstadoPSADID cannot be dropped while
            // they reference it, and dbo.EstadoPSAD cannot be dropped while this key points at it.
            DropForeignKey("dbo.Despacho", "EstadoPSADID", "dbo.EstadoPSAD");
            DropIndex("dbo.Despacho", new[] { "EstadoPSADID" });
            DropColumn("dbo.DespachoPendienteAFIP", "LiquidacionesCargadas");
            DropColumn("dbo.DespachoPendienteAFIP", "BloqueosCargados");
            DropColumn("dbo.DespachoPendienteAFIP", "EstadosCargados");
            DropColumn("dbo.DespachoPendienteAFIP", "ItemsCargados");
            DropColumn("dbo.DespachoPendienteAFIP", "CaratulaCargada");
            DropColumn("dbo.Despacho", "CantidadFojas");
            DropColumn("dbo.Despacho", "IndicacionLugarFisico");
            DropColumn("dbo.Despacho", "ReferenciaDigitalizacion");
            DropColumn("dbo.Despacho", "NroReferenciaDigitalizacion");
            DropColumn("dbo.Despacho", "FechaPdfExiste");
            DropColumn("dbo.Despacho", "PdfExiste");
            DropColumn("dbo.Despacho", "FechaEstadoAFIP");
            DropColumn("dbo.Despacho", "FechaWsDok");
            DropColumn("dbo.Despacho", "FechaTransferenciaFacturacion");
            DropColumn("dbo.Despacho", "UnidadNegocio");
            DropColumn("dbo.Despacho", "Familia5Hasta");
            DropColumn("dbo.Despacho", "Familia5Desde");
            DropColumn("dbo.Despacho", "Familia4Hasta");
            DropColumn("dbo.Despacho", "Familia4Desde");
            DropColumn("dbo.Despacho", "Familia3Hasta");
            DropColumn("dbo.Despacho", "Familia3Desde");
            DropColumn("dbo.Despacho", "Familia2Hasta");
            DropColumn("dbo.Despacho", "Familia2Desde");
            DropColumn("dbo.Despacho", "Familia1Hasta");
            DropColumn("dbo.Despacho", "Familia1Desde");
            DropColumn("dbo.Despacho", "CantidadPaginas");
            DropColumn("dbo.Despacho", "Facturado");
            DropColumn("dbo.Despacho", "UnidadServicio");
            DropColumn("dbo.Despacho", "CuitTransporte");
            DropColumn("dbo.Despacho", "EstadoPSADID");
            DropColumn("dbo.Despacho", "TransporteID");
            DropColumn("dbo.Despacho", "TramiteID");
            DropColumn("dbo.Despacho", "NumeroCajaID");
            DropColumn("dbo.Despacho", "EtiquetaOneil");
            DropColumn("dbo.Despacho", "NroFactura");
            DropColumn("dbo.Despacho", "NumeroLegajo");
            // The tables are dropped only after the column removals, and EstadoPSAD comes last,
            // once the key that referenced it is already gone.
            DropTable("dbo.Rensatix_SRG");
            DropTable("dbo.Rensatix_SBT");
            DropTable("dbo.Rensatix_LQA");
            DropTable("dbo.Rensatix_LPP");
            DropTable("dbo.Rensatix_LIT");
            DropTable("dbo.Rensatix_IMP");
            DropTable("dbo.Rensatix_DVD");
            DropTable("dbo.Rensatix_DIB");
            DropTable("dbo.Rensatix_DHA");
            DropTable("dbo.Rensatix_DDT");
            DropTable("dbo.Rensatix_DCN");
            DropTable("dbo.Rensatix_CPL");
            DropTable("dbo.Rensatix_CIB");
            DropTable("dbo.Rensatix_CCM");
            DropTable("dbo.Rensatix_BUL");
            DropTable("dbo.Rensatix_ART");
            DropTable("dbo.EstadoPSAD");
        }
    }
}

namespace Privenex.Despachos.Datos.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class InitialCreate : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// Reads the resource file generated with this migration, which holds the stored model
        /// snapshot.
        /// </summary>
        private readonly ResourceManager Resources = new ResourceManager(typeof(InitialCreate));
        
        /// <summary>
        /// Entity Framework records this Id in the migrations history table and orders migrations
        /// by its timestamp prefix. Renaming it makes the migration look unapplied.
        /// </summary>
        string IMigrationMetadata.Id
        {
            get { return "201811211729423_InitialCreate"; }
        }
        
        string IMigrationMetadata.Source
        {
            // A null source means no earlier model snapshot is stored with this migration.
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            // Entity Framework compares this stored model with the current model to decide whether
            // changes are still pending.
            get { return Resources.GetString("Target"); }
        }
        
#if MIGRACION_REPETIDA
        /// <summary>
        /// Everything is undone in three passes: foreign keys, then indexes, then tables. SQL
        /// Server refuses to drop a table that a foreign key still references, so the passes cannot
        /// be reordered.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("dbo.Item_Ventajas", new[] { "NroDespacho", "NroItem" }, "dbo.Item");
            DropForeignKey("dbo.Item_Subitems", new[] { "NroDespacho", "NroItem" }, "dbo.Item");
            DropForeignKey("dbo.Item_Liquidacion", new[] { "NroDespacho", "NroItem" }, "dbo.Item");
            DropForeignKey("dbo.Item_InformacionComplementaria", new[] { "NroDespacho", "NroItem" }, "dbo.Item");
            DropForeignKey("dbo.Item_Documentos", new[] { "NroDespacho", "NroItem" }, "dbo.Item");
            DropForeignKey("dbo.Item", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.Despacho_Terceros", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.Despacho_Reintegros", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.Despacho_LiquidacionLinea", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.Despacho_LiquidacionItem", "NroDespacho", "dbo.Despacho");
            // Despacho_Liquidacion is referenced through a two-column key, NroDespacho plus
            // NroLinea. Both columns must be named, in this order, to match the constraint.
            DropForeignKey("dbo.Despacho_Liquidacion_PagLinea", new[] { "Despacho_Liquidacion_NroDespacho", "Despacho_Liquidacion_NroLinea" }, "dbo.Despacho_Liquidacion");
            // This link points from Despacho_Liquidacion to Despacho_LiquidacionTotal. It must be
            // gone before Despacho_LiquidacionTotal loses its own link to Despacho and is dropped
            // after Despacho_Liquidacion.
            DropForeignKey("dbo.Despacho_Liquidacion", "LiquidacionTotalID", "dbo.Despacho_LiquidacionTotal");
            DropForeignKey("dbo.Despacho_Liquidacion_GarantiaLinea", new[] { "Despacho_Liquidacion_NroDespacho", "Despacho_Liquidacion_NroLinea" }, "dbo.Despacho_Liquidacion");
            DropForeignKey("dbo.Despacho_Liquidacion", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.Despacho_IngresosBrutosItem", "NroDespacho", "dbo.Despacho");
            // This table refers to Despacho through Despacho_NroDespacho rather than NroDespacho.
            // The key and index calls must use that exact column name.
            DropForeignKey("dbo.Despacho_IngresosBrutos", "Despacho_NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.Despacho_InformacionComplementaria", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.Despacho_Garantia", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.Despacho_Embarques", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.Despacho_LiquidacionTotal", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.EstadosDeclaracion", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.Despacho_Documentos", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.Despacho_Bultos", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.Despacho_Bloqueos", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.Despacho_BeneficioReintegro", "NroDespacho", "dbo.Despacho");
            DropForeignKey("dbo.AduanaLugarOperativo", "CUIT", "dbo.CuitLoginAFIP");
            DropForeignKey("dbo.AduanaLugarOperativo", "Codigo", "dbo.Aduanas");
            // Each index lists the same columns as the foreign key that used it, so the column
            // arrays must match the ones they were created with.
            DropIndex("dbo.Item_Ventajas", new[] { "NroDespacho", "NroItem" });
            DropIndex("dbo.Item_Subitems", new[] { "NroDespacho", "NroItem" });
            DropIndex("dbo.Item_Liquidacion", new[] { "NroDespacho", "NroItem" });
            DropIndex("dbo.Item_InformacionComplementaria", new[] { "NroDespacho", "NroItem" });
            DropIndex("dbo.Item_Documentos", new[] { "NroDespacho", "NroItem" });
            DropIndex("dbo.Item", new[] { "NroDespacho" });
            DropIndex("dbo.Despacho_Terceros", new[] { "NroDespacho" });
            DropIndex("dbo.Despacho_Reintegros", new[] { "NroDespacho" });
            DropIndex("dbo.Despacho_LiquidacionLinea", new[] { "NroDespacho" });
            DropIndex("dbo.Despacho_LiquidacionItem", new[] { "NroDespacho" });
            DropIndex("dbo.Despacho_Liquidacion_PagLinea", new[] { "Despacho_Liquidacion_NroDespacho", "Despacho_Liquidacion_NroLinea" });
            DropIndex("dbo.Despacho_Liquidacion_GarantiaLinea", new[] { "Despacho_Liquidacion_NroDespacho", "Despacho_Liquidacion_NroLinea" });
            DropIndex("dbo.Despacho_Liquidacion", new[] { "LiquidacionTotalID" });
            DropIndex("dbo.Despacho_Liquidacion", new[] { "NroDespacho" });
            DropIndex("dbo.Despacho_IngresosBrutosItem", new[] { "NroDespacho" });
            DropIndex("dbo.Despacho_IngresosBrutos", new[] { "Despacho_NroDespacho" });
            DropIndex("dbo.Despacho_InformacionComplementaria", new[] { "NroDespacho" });
            DropIndex("dbo.Despacho_Garantia", new[] { "NroDespacho" });
            DropIndex("dbo.Despacho_Embarques", new[] { "NroDespacho" });
            DropIndex("dbo.Despacho_LiquidacionTotal", new[] { "NroDespacho" });
            DropIndex("dbo.EstadosDeclaracion", new[] { "NroDespacho" });
            DropIndex("dbo.Despacho_Documentos", new[] { "NroDespacho" });
            DropIndex("dbo.Despacho_Bultos", new[] { "NroDespacho" });
            DropIndex("dbo.Despacho_Bloqueos", new[] { "NroDespacho" });
            DropIndex("dbo.Despacho_BeneficioReintegro", new[] { "NroDespacho" });
            DropIndex("dbo.AduanaLugarOperativo", new[] { "CUIT" });
            DropIndex("dbo.AduanaLugarOperativo", new[] { "Codigo" });
            // Every listed foreign key is already gone at this point. Even so, children stay ahead
            // of parents: the Item_ tables before Item, Item before Despacho, and
            // AduanaLugarOperativo before Aduanas.
            DropTable("dbo.ViasTransporte");
            DropTable("dbo.Ventajas");
            DropTable("dbo.UnidadesNegocio");
            DropTable("dbo.UnidadesMedida");
            DropTable("dbo.STA");
            DropTable("dbo.ReportesCampos");
            DropTable("dbo.RelacionesNoMostrar");
            DropTable("dbo.Paises");
            DropTable("dbo.Obligaciones");
            DropTable("dbo.MarcaModeloVersion");
            DropTable("dbo.Item_Ventajas");
            DropTable("dbo.Item_Subitems");
            DropTable("dbo.Item_Liquidacion");
            DropTable("dbo.Item_InformacionComplementaria");
            DropTable("dbo.Item_Documentos");
            DropTable("dbo.Item");
            DropTable("dbo.FechasReadyPendientes");
            DropTable("dbo.EstadosWebService");
            DropTable("dbo.Estados");
            DropTable("dbo.Divisas");
            DropTable("dbo.DespachoPendienteAFIP");
            DropTable("dbo.DespachoHistorico");
            DropTable("dbo.Despacho_Terceros");
            DropTable("dbo.Despacho_Reintegros");
            DropTable("dbo.Despacho_LiquidacionLinea");
            DropTable("dbo.Despacho_LiquidacionItem");
            DropTable("dbo.Despacho_Liquidacion_PagLinea");
            DropTable("dbo.Despacho_Liquidacion_GarantiaLinea");
            DropTable("dbo.Despacho_Liquidacion");
            DropTable("dbo.Despacho_IngresosBrutosItem");
            DropTable("dbo.Despacho_IngresosBrutos");
            DropTable("dbo.Despacho_InformacionComplementaria");
            DropTable("dbo.Despacho_HistorialEstados");
            DropTable("dbo.Despacho_Garantia");
            DropTable("dbo.Despacho_Embarques");
            DropTable("dbo.Despacho_LiquidacionTotal");
            DropTable("dbo.EstadosDeclaracion");
            DropTable("dbo.Despacho_Documentos");
            DropTable("dbo.Despacho_Bultos");
            DropTable("dbo.Despacho_Bloqueos");
            DropTable("dbo.Despacho_BeneficioReintegro");
            DropTable("dbo.Despacho");
            DropTable("dbo.Conceptos");
            DropTable("dbo.ArchivoEstados");
            DropTable("dbo.CuitLoginAFIP");
            DropTable("dbo.AduanaLugarOperativo");
            DropTable("dbo.Aduanas");
        }
#endif
    }
}

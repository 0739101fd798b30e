/*
 * Adds a link table whose rows pair a transaction detail id with a programacion id, then changes
 * many numeric columns of three existing tables to double. Up only queues these operations, and EF
 * runs them in the order written: the table is created first, then one AlterColumn per column.
 * None of the AlterColumn calls passes a nullable argument, so each changed column is left as a
 * nullable double.
 */
using System;
using System.Data.Entity.Migrations;
namespace Privenex.Despachos.Datos.Migrations
{
    public sealed partial class InitialCreate13 : DbMigration
    {
        /// <summary>
        /// EF runs this body only when the migration is applied, after the migrations that come
        /// before it, and it turns each queued call into SQL in sequence.
        /// </summary>
        public override void Up()
        {
            // The table name has no schema prefix, so it goes into the migration's default schema.
            // The primary key is the pair of ids. Id_TransaccionDetalle is not an identity column,
            // so the database takes the detail id supplied on insert.
            CreateTable(
                "DETALLE_FA_PROGRAMACION",
                c => new
                    {
                        Id_TransaccionDetalle = c.Int(nullable: false),
                        Id_Programacion = c.Int(nullable: false),
                    })
                .PrimaryKey(t => new { t.Id_TransaccionDetalle, t.Id_Programacion });
            // Each AlterColumn names its table and column by string and replaces the column
            // definition with c.Double(), so a misspelled name is caught only when the generated
            // SQL runs against the database.
            AlterColumn("FA_PROGRAMACION", "Precio_Vta_Propuesto", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "MargenBrutoVtaPropuesto", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "Peso_TMPuestoDestino", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "Peso_TMPuestoDestinoWinccome", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "Peso_Certificado", c => c.Double());
            // The thirteen PtsPctj columns in this _Certificado block are matched, name for name
            // and in the same order, by the _Calculado block below.
            AlterColumn("FA_PROGRAMACION", "PtsPctjH2O_Certificado", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "PtsPctjMaterialExtrano_Certificado", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "PtsPctjPartidos_Certificado", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "PtsPctjQuemados_Certificado", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "PtsPctjInmaduros_Certificado", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "PtsPctjVerdes_Certificado", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "PtsPctjBrocados_Certificado", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "PtsPctjNidoBroca_Certificado", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "PtsPctjPinhaVazia_Certificado", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "PtsPctjInfestations_Certificado", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "PtsPctjLarvasPicudo_Certificado", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "PtsPctjPulgon_Certificado", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "PtsPctjMancha_Certificado", c => c.Double());
            // Same fourteen base names as the _Certificado block above, starting with the weight,
            // each now with the _Calculado suffix instead.
            AlterColumn("FA_PROGRAMACION", "Peso_Calculado", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "PtsPctjH2O_Calculado", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "PtsPctjMaterialExtrano_Calculado", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "PtsPctjPartidos_Calculado", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "PtsPctjQuemados_Calculado", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "PtsPctjInmaduros_Calculado", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "PtsPctjVerdes_Calculado", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "PtsPctjBrocados_Calculado", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "PtsPctjNidoBroca_Calculado", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "PtsPctjPinhaVazia_Calculado", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "PtsPctjInfestations_Calculado", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "PtsPctjLarvasPicudo_Calculado", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "PtsPctjPulgon_Calculado", c => c.Double());
            AlterColumn("FA_PROGRAMACION", "PtsPctjMancha_Calculado", c => c.Double());
            // Two columns of MAReportesSAI get the same type change; as with the other table names
            // here, no schema prefix is given.
            AlterColumn("MAReportesSAI", "MargenBruto", c => c.Double());
            AlterColumn("MAReportesSAI", "MargenOperacional", c => c.Double());
            // OpcionesLiquidaciones gets PuntosPctjManchas first, then seven PorPagTotal columns:
            // CBO and six CBA variants.
            AlterColumn("OpcionesLiquidaciones", "PuntosPctjManchas", c => c.Double());
            AlterColumn("OpcionesLiquidaciones", "PorPagTotalCBO", c => c.Double());
            AlterColumn("OpcionesLiquidaciones", "PorPagTotalCBAAlmendraSana", c => c.Double());
            AlterColumn("OpcionesLiquidaciones", "PorPagTotalCBAObjecPondTotal", c => c.Double());
            AlterColumn("OpcionesLiquidaciones", "PorPagTotalCBAMaterialExtranoTotal", c => c.Double());
            AlterColumn("OpcionesLiquidaciones", "PorPagTotalCBAAlmendraMermadaPctj", c => c.Double());
            AlterColumn("OpcionesLiquidaciones", "PorPagTotalCBA100", c => c.Double());
            AlterColumn("OpcionesLiquidaciones", "PorPagTotalCBADesecho", c => c.Double());
            // Seven PctjModifTotal columns follow: CCP, then six CCA variants whose suffixes match
            // the six CBA suffixes above one for one.
            AlterColumn("OpcionesLiquidaciones", "PctjModifTotalCCP", c => c.Double());
            AlterColumn("OpcionesLiquidaciones", "PctjModifTotalCCAAlmendraSana", c => c.Double());
            AlterColumn("OpcionesLiquidaciones", "PctjModifTotalCCAObjecPondTotal", c => c.Double());
            AlterColumn("OpcionesLiquidaciones", "PctjModifTotalCCAMaterialExtranoTotal", c => c.Double());
            AlterColumn("OpcionesLiquidaciones", "PctjModifTotalCCAAlmendraMermadaPctj", c => c.Double());
            AlterColumn("OpcionesLiquidaciones", "PctjModifTotalCCA100", c => c.Double());
            // The last column change; the new table was created before any of these changes, so it
            // already exists while the existing tables are being altered.
            AlterColumn("OpcionesLiquidaciones", "PctjModifTotalCCADesecho", c => c.Double());
        }
        
    }
}

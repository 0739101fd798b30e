/*
 * A flat, attribute-free projection of one sub-item alongside the keys of the record and item it
 * belongs to: ids, folder, client number, company, catalog, article, and item and sub-item
 * numbers. It carries declared and statistical quantities, a unit price and stored FOB total,
 * origin and provenance country codes, weights, optional cost adjustments and classification
 * flags. Nothing here validates or computes any value.
 */
namespace Privenex.ZaltanoMongo.DA.Models
{
    public class SubitemAgrupado
    {
        public string CaratulaId { get; set; }

        public string Carpeta { get; set; }

        public int NroClientePrivenex { get; set; }

        public string EmpresaId { get; set; }

        public string IdCatalogo { get; set; }

        public string IdArticulo { get; set; }

        /// <summary>
        /// NroItem and NroSubitem are plain ints, so unset values read as 0 rather than missing.
        /// </summary>
        public int NroItem { get; set; }

        public int NroSubitem { get; set; }

        public int? Orden { get; set; } //Opcional

        public string Descripcion { get; set; }

        public string Ncm { get; set; }

        public string CodigoUnidadDeclarada { get; set; }

        /// <summary>
        /// Declared quantity is non-nullable; together with PrecioUnitario it determines the
        /// expected TotalFob.
        /// </summary>
        public decimal CantidadDeclarada { get; set; }

        public string Naladisa { get; set; }


        public string CodigoUnidadEstadistica { get; set; }

        public decimal CantidadEstadistica { get; set; }


        public decimal CantidadDerEspecifico { get; set; } //Opcional

        public decimal PrecioUnitario { get; set; }


        /// <summary>
        /// Stored, not computed here: with CantidadDeclarada 4 and PrecioUnitario 12.50 the
        /// expected value is 50.
        /// </summary>
        public decimal TotalFob { get; set; }//FOB total del subitem, es igual a PrecioUnitario multiplicado por CantidadDeclarada

        public string CodigoPaisOrigen { get; set; }

        public string CodigoPaisProcedencia { get; set; }

        public string CodigoEstadoMercaderia { get; set; }

        public string Sufijos { get; set; }//Hasta 5 codigos de sufijo separados por "/"

        /// <summary>
        /// Optional in meaning, but as a non-nullable decimal an absent weight reads as 0, unlike
        /// the nullable adjustments further down.
        /// </summary>
        public decimal KgBruto { get; set; }//Opcional

        public decimal KgNeto { get; set; }

        public string Filler { get; set; }//Opcional

        public string CodigoProrrateo { get; set; }//Opcional

        public decimal InsumosAConsumo { get; set; }

        public decimal InsumosTemporales { get; set; }

        public bool BienUso { get; set; }

        public string CodigoEAN { get; set; }//Opcional


        /// <summary>
        /// These four amounts are nullable, so "not given" (null) stays distinct from an explicit
        /// 0.
        /// </summary>
        public decimal? AjusteIncluir { get; set; }//Opcional

        public decimal? AjusteDeducir { get; set; }//Opcional

        public decimal? Flete { get; set; }//Opcional

        public decimal? Seguro { get; set; }//Opcional
        public string TipoItem { get; set; }

        public string Lista { get; set; }

        public int? AnexoSYDELIA { get; set; }

        /// <summary>
        /// Three-state flag: null means not set, which is different from false.
        /// </summary>
        public bool? TieneValorCriterio { get; set; }

        public string CodigoAfip { get; set; }
    }
}

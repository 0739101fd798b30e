/*
 * Holds one catalogue article's data for building declaration items: tariff and Naladisa codes,
 * declared unit, unit price, origin, provenance and state codes, weights, FOB, cancellation and
 * specific-duty fields, and a list of supplementary information entries. Most numeric fields are
 * nullable, so a missing value stays distinct from zero and callers must check HasValue before
 * doing arithmetic. CodigoCatalogo, CodigoArticulo and NroClientePrivenex also appear on
 * InformacionComplementariaArticulo, VentajaArticulo and ObservacionesArticulo.
 */
using System.Collections.Generic;

namespace Privenex.Zaltano4.ArmadoItems
{
    public class ArticuloCatalogo
    {
        public string CodigoCatalogo { get; set; }

        public string CodigoArticulo { get; set; }

        public int NroClientePrivenex { get; set; }

        public string Ncm { get; set; }

        public string CodigoUnidadDeclarada { get; set; }

        public decimal? PrecioUnitario { get; set; }

        public string CodigoPaisOrigen { get; set; }

        public string CodigoEstadoMercaderia { get; set; }

        public string Sufijos { get; set; }

        public string Descripcion { get; set; }

        /// <summary>
        /// BienUso is a string here, while Item and SubitemAgrupado use bool and Subitem uses
        /// bool?, so a conversion is needed when it is copied.
        /// </summary>
        public string BienUso { get; set; }

        public string CodigoProrrateo { get; set; }

        public decimal? InsumosAConsumo { get; set; }

        public decimal? InsumosTemporales { get; set; }

        public string Cancelaciones { get; set; }

        public decimal? CantidadCancelaciones { get; set; }
        public string CancelacionNroItem { get; set; }
        public string CancelacionNroSubitem { get; set; }

        public string DerechoEspecifico { get; set; }

        public decimal? ValorDerechoEspecifico { get; set; }

        /// <summary>
        /// Three states: null leaves the flag unset, as distinct from an explicit false.
        /// </summary>
        public bool? Lapi { get; set; }

        public decimal? KgNeto { get; set; }

        public decimal? Fob { get; set; }

        public string Filler { get; set; }

        public string Otros { get; set; }

        public decimal? KgUnitario { get; set; }

        public string ONCAACategoria { get; set; }

        public string ONCAACortes { get; set; }
        public string Estado { get; set; }

        public string CodigoPaisProcedencia { get; set; }

        public string Naladisa { get; set; }

        public string DescripcionRensatix { get; set; }

        public string IdNormasOrigenNCM { get; set; }

        public string IdNormasOrigenNaladisa { get; set; }

        /// <summary>
        /// There is no initializer, so this stays null until it is assigned, unlike
        /// Item.SubitemsAgrupados.
        /// </summary>
        public List<InformacionComplementariaArticulo> InformacionComplementaria { get; set; }
    }
}

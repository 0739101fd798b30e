/*
 * Holds a subitem placed inside a numbered item of a caratula, identified by caratula, folder,
 * customer number and company plus NroItem and NroSubitem. It carries the tariff, quantity, value,
 * origin and weight data that ArmadoItemsCompleto gathers in its Subitems list. It only carries
 * values.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Zaltano4.Entidades
{
    public class SubitemAgrupado
    {
        public string CaratulaId { get; set; }
        public string Carpeta { get; set; }
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public string IdCatalogo { get; set; }
        /// <summary>
        /// Display gives IdArticulo the label "Articulo" for anything that reads DataAnnotations
        /// metadata, such as generated forms or validation messages.
        /// </summary>
        [Display(Name="Articulo")]
        public string IdArticulo { get; set; }
        public int NroItem { get; set; }
        public int NroSubitem { get; set; }
        public int? Orden { get; set; }
        public string Descripcion { get; set; }
        public string Ncm { get; set; }
        public string CodigoUnidadDeclarada { get; set; }
        public decimal CantidadDeclarada { get; set; }
        public string Naladisa { get; set; }
        public string CodigoUnidadEstadistica { get; set; }
        public decimal CantidadEstadistica { get; set; }
        public decimal CantidadDerEspecifico { get; set; }
        public decimal PrecioUnitario { get; set; }
        public decimal TotalFob { get; set; }
        public string CodigoPaisOrigen { get; set; }
        public string CodigoPaisProcedencia { get; set; }
        public string CodigoEstadoMercaderia { get; set; }
        public string Sufijos { get; set; }
        public decimal KgBruto { get; set; }
        public decimal KgNeto { get; set; }
        public string Filler { get; set; }
        public string CodigoProrrateo { get; set; }
        public decimal InsumosAConsumo { get; set; }
        public decimal InsumosTemporales { get; set; }
        public bool BienUso { get; set; }
        public string CodigoEAN { get; set; }

        /// <summary>
        /// Adjustments, freight and insurance are nullable per subitem, so null marks "not given"
        /// apart from an explicit zero.
        /// </summary>
        public decimal? AjusteIncluir { get; set; }
        public decimal? AjusteDeducir { get; set; }
        public decimal? Flete { get; set; }
        public decimal? Seguro { get; set; }

        public string TipoItem { get; set; }
        public string Lista { get; set; }

        public int? AnexoSYDELIA { get; set; }

        public bool? TieneValorCriterio { get; set; }

        public string CodigoAfip { get; set; }
    }
}

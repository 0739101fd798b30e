/*
 * One grouped row built from subitems that share values, identified by a long Id that IdRel maps
 * back to the string Ids of the subitems. It carries the same goods fields as Subitem, plus
 * CantidadEnGrupo and nullable NroItem and NroSubitem, so a row can exist before it is numbered.
 * Item.SubitemsAgrupados holds these rows under their item.
 */
namespace Privenex.Zaltano4.ArmadoItems
{
    public class SubitemAgrupado
    {
        public long Id { get; set; }

        public string IdCatalogo { get; set; }

        public string IdArticulo { get; set; }

        public int? Orden { get; set; }

        public string Descripcion { get; set; }

        /// <summary>
        /// Nullable, so a row can exist with no item or subitem number.
        /// </summary>
        public int? NroItem { get; set; }

        public int? NroSubitem { get; set; }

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

        /// <summary>
        /// A plain bool, while Subitem.BienUso is bool?.
        /// </summary>
        public bool BienUso { get; set; }

        public string CodigoEAN { get; set; }

        public decimal? AjusteIncluir { get; set; }

        public decimal? AjusteDeducir { get; set; }

        public decimal? Flete { get; set; }

        public decimal? Seguro { get; set; }

        public string TipoItem { get; set; }

        public string Lista { get; set; }

        public string CodigoAfip { get; set; }

        /// <summary>
        /// Non-nullable int that defaults to 0 until it is set.
        /// </summary>
        public int CantidadEnGrupo { get; set; }

        public bool TieneInsumosAConsumo { get; set; }

        public bool TieneInsumosTemporales { get; set; }

        public string CodigoArticuloParaAgrupar { get; set; }

        public bool TieneVentajas { get; set; }

        public bool TieneInformacionComplementaria { get; set; }

        public string DescripcionParaAgrupar { get; set; }
    }
}

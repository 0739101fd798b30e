/*
 * One subitem row of a folder, located by CaratulaId, Id, NroClientePrivenex, EmpresaId and
 * Carpeta, with its catalogue and article reference and the goods values copied from the article.
 * CodigoArticuloParaAgrupar, DescripcionParaAgrupar and the Tiene flags also exist on
 * SubitemAgrupado, whose rows carry a CantidadEnGrupo count and item and subitem numbers. IdRel
 * ties this string Id to a grouped row's long Id.
 */
namespace Privenex.Zaltano4.ArmadoItems
{
    public class Subitem
    {
        public string CaratulaId { get; set; }

        public string Id { get; set; }

        public int NroClientePrivenex { get; set; }

        public string EmpresaId { get; set; }

        public string Carpeta { get; set; }

        public string IdCatalogo { get; set; }

        public string IdArticulo { get; set; }

        public int Orden { get; set; }

        public string Descripcion { get; set; }

        public string DescripcionRensatix { get; set; }

        public string Ncm { get; set; }

        public string CodigoUnidadDeclarada { get; set; }

        public decimal CantidadDeclarada { get; set; }

        public string Naladisa { get; set; }

        public string CodigoUnidadEstadistica { get; set; }

        public decimal CantidadEstadistica { get; set; }

        public string CodigoUnidadDerEspecifico { get; set; }

        public decimal CantidadDerEspecifico { get; set; }

        public decimal PrecioUnitario { get; set; }

        public decimal TotalFob { get; set; }

        public string CodigoPaisOrigen { get; set; }

        public string CodigoPaisProcedencia { get; set; }

        public string CodigoEstadoMercaderia { get; set; }

        public string Sufijos { get; set; }

        public decimal KgBruto { get; set; }

        public decimal KgNeto { get; set; }

        /// <summary>
        /// Stored next to KgNeto, but nothing in this class computes either one from the other.
        /// </summary>
        public decimal KgNetoUnitario { get; set; }

        public string Filler { get; set; }

        public string CodigoProrrateo { get; set; }

        public decimal InsumosAConsumo { get; set; }

        public decimal InsumosTemporales { get; set; }

        /// <summary>
        /// Nullable here but a plain bool on SubitemAgrupado and Item, so null has to become a
        /// value when it is copied across.
        /// </summary>
        public bool? BienUso { get; set; }

        public string CertificadoOrigen { get; set; }

        public string Otros { get; set; }

        public string CodigoCIP { get; set; }

        public string TipoItem { get; set; }

        public string ItemAsociado { get; set; }

        public string CodigoEAN { get; set; }

        public decimal? AjusteIncluir { get; set; }
        public decimal? AjusteDeducir { get; set; }

        public string NroFactura { get; set; }
        public decimal? Flete { get; set; }
        public decimal? Seguro { get; set; }

        public string Lista { get; set; }

        public string CodigoAfip { get; set; }

        /// <summary>
        /// These flags are stored apart from the InsumosAConsumo and InsumosTemporales amounts, and
        /// nothing here keeps them consistent.
        /// </summary>
        public bool TieneInsumosAConsumo { get; set; }

        public bool TieneInsumosTemporales { get; set; }

        /// <summary>
        /// This field and DescripcionParaAgrupar are also on SubitemAgrupado.
        /// </summary>
        public string CodigoArticuloParaAgrupar { get; set; }

        public bool TieneVentajas { get; set; }

        public bool TieneInformacionComplementaria { get; set; }

        public string DescripcionParaAgrupar { get; set; }
    }
}

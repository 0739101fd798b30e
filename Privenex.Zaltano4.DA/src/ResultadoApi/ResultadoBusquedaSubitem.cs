/*
 * Search result row for a subitem, with the Rensatix item and subitem numbers.
 * System.ComponentModel attributes shape how bound grids and property views that honour them show
 * the row.
 */
using Privenex.Zaltano4.Entidades;
using System.ComponentModel;

namespace Privenex.Zaltano4.ResultadoApi
{
    #region Clases

    public class ResultadoBusquedaSubitem
    {
        /// <summary>
        /// The four Browsable(false) fields hide Id, NroClientePrivenex, EmpresaId and Carpeta from
        /// display, but they stay on the object so callers can still locate the row.
        /// </summary>
        [Browsable(browsable: false)]
        public string Id { get; set; }

        [Browsable(browsable: false)]
        public int NroClientePrivenex { get; set; }

        [Browsable(browsable: false)]
        public string EmpresaId { get; set; }

        [Browsable(browsable: false)]
        public string Carpeta { get; set; }

        public int Orden { get; set; }

        /// <summary>
        /// DisplayName sets the column caption. Properties without it show their property name.
        /// </summary>
        [DisplayName("Codigo de articulo")]
        public string IdArticulo { get; set; }

        public string Ncm { get; set; }

        [DisplayName("Unidad declarada")]
        public string CodigoUnidadDeclarada { get; set; }

        [DisplayName("Cantidad declarada")]
        public decimal CantidadDeclarada { get; set; }

        [DisplayName("Precio Unitario")]
        public decimal PrecioUnitario { get; set; }

        [DisplayName("FOB")]
        public decimal TotalFob { get; set; }

        public decimal KgNeto { get; set; }

        /// <summary>
        /// Nullable, so a subitem not yet numbered in Rensatix has no value here.
        /// </summary>
        public int? NroItemRensatix { get; set; }

        public int? NroSubitemRensatix { get; set; }

        public string Sufijos { get; set; }

        public string CodigoPaisOrigen { get; set; }

        public string Filler { get; set; }

        public string DJCP { get; set; }

        public string DescripcionRensatix { get; set; }

        public string CodigoUnidadEstadistica { get; set; }

        public decimal CantidadEstadistica { get; set; }
    }

    #endregion
}

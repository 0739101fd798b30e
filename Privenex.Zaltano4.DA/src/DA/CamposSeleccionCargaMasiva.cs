/*
 * Lists the columns a bulk-load spreadsheet can be mapped to, most with a Display name for the
 * label users see. Members count up from 0 in declaration order, so their integer values depend on
 * that order. The aliases at the end reuse values already assigned and add no new ones.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.Zaltano4.DA
{
    public enum CamposSeleccionCargaMasiva
    {
        /// <summary>
        /// Ninguno is 0, the default of an unassigned field, and shows as an empty label.
        /// </summary>
        [Display(Name = "")]
        Ninguno,
        [Display(Name = "Codigo Articulo")]
        CodigoArticulo,
        [Display(Name = "Descripción Catalogo")]
        Descripcion,
        [Display(Name = "Descripcion Rensatix")]
        DescripcionRensatix,
        [Display(Name = "Estado Mercaderia")]
        EstadoMercaderia,
        NCM,
        [Display(Name = "Kg Unitario")]
        KiloUnitario,
        [Display(Name = "Pais Origen")]
        PaisOrigen,
        Unidad,
        Sufijos,
        Marca,
        Modelo,
        Observaciones,
        DJCP,
        [Display(Name = "Precio Unitario")]
        PrecioUnitario,
        [Display(Name = "Certificado Origen")]
        CertificadoOrigen,
        [Display(Name = "Estado Articulo")]
        EstadoArticulo,
        [Display(Name = "Sufijo AB/AI")]
        SufijoABAI,
        [Display(Name = "Sufijo AS")]
        SufijoAS,
        [Display(Name = "Sufijo ZA")]
        SufijoZA,
        [Display(Name = "Sufijo ZB")]
        SufijoZB,
        [Display(Name = "Sufijo ZC")]
        SufijoZC,
        [Display(Name = "Sufijos (Parcial)")]
        SufijosParcial,
        // Nombres con que los usa la versión de las pantallas (040); valen lo mismo que el miembro indicado.
        [Display(Name = "Codigo Articulo")]
        Codigo = CodigoArticulo,
        /// <summary>
        /// KgNeto equals KiloUnitario as a number, so turning either back into a name may give
        /// either one; compare values, not names.
        /// </summary>
        [Display(Name = "Kg Unitario")]
        KgNeto = KiloUnitario,
        Ncm = NCM,
        UnidadDeclarada = Unidad,
        [Display(Name = "Estado Articulo")]
        Estado = EstadoArticulo
    }
}

/*
 * Lists the columns a bulk load can be mapped to, most with a Display label. Ninguno is pinned to
 * 0, so the default value of the enum means no column. Each later member takes the next number by
 * position, so inserting or reordering members shifts the value of every member after it.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA
{
    public enum CamposSeleccionCargaMasiva
    {
        /// <summary>
        /// The empty label gives this member no visible name wherever its Display name is used.
        /// </summary>
        [Display(Name = "")]
        Ninguno=0,
        [Display(Name = "Codigo Articulo")]
        CodigoArticulo,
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
        SufijosParcial
    }
}

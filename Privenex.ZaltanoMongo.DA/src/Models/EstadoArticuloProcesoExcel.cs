/*
 * Result of checking one article in an Excel process: OK, or one of seven errors, each with a
 * Display label holding its message. OK has no label and, as member 0, is the default value.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public enum EstadoArticuloProcesoExcel
    {
        OK,
        [Display(Name = "NCM Invalido")]
        ErrorNcm,
        [Display(Name = "Sufijo invalido")]
        ErrorSufijos,
        [Display(Name = "Falta cantidad estadistica")]
        ErrorFaltaCantEst,
        [Display(Name = "Cantidad declarada y cantidad estadistica no coinciden")]
        ErrorCantEstNoCoincide,
        [Display(Name = "No existe en catalogo")]
        ErrorNoExisteEnCatalogo,
        [Display(Name = "Falta unidad declarada")]
        ErrorFaltaUnidadDeclarada,
        [Display(Name = "No se validó el articulo")]
        ErrorArticuloNoValidado,
    }
}

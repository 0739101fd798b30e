/*
 * Lists the validation outcome of a bulk-loaded article: OK or one kind of error, each error with
 * the Display text shown to the user.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.Zaltano4.DA.Entidades.ProcesoExcel
{
    public enum EstadoArticuloProcesoExcel
    {
        /// <summary>
        /// OK is 0 and has no Display name; it is also the default of an unset value.
        /// </summary>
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
        ErrorArticuloNoValidado
    }
}

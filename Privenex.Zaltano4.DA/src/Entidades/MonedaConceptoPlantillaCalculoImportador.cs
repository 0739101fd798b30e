/*
 * Currency of a template concept: dollar A, dollar B or peso, with display names for the two
 * dollars.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.Zaltano4.Entidades
{
    public enum MonedaConceptoPlantillaCalculoImportador
    {
        [Display(Name = "Dolar A")]
        DolarA,
        [Display(Name = "Dolar B")]
        DolarB,
        Peso
    }
}

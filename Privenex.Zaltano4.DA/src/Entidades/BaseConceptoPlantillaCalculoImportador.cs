/*
 * Picks the base a template concept is calculated on: FOB, CIF or taxable base.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.Zaltano4.Entidades
{
    public enum BaseConceptoPlantillaCalculoImportador
    {
        FOB,
        CIF,
        [Display(Name = "Base Imponible")]
        BaseImponible
    }
}

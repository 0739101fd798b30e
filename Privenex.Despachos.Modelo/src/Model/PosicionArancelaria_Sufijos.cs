/*
 * Carries a tariff position, an AB string and a dispatch number as three strings with no key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Despachos.Modelo.Model
{
    /// <summary>
    /// NotMapped keeps Entity Framework from mapping this class to a table of its own.
    /// </summary>
    [NotMapped]
    public class PosicionArancelaria_Sufijos
    {
        public string PosicionArancelaria { get; set; }
        public string AB { get; set; }
        public string NroDespacho { get; set; }
    }
}

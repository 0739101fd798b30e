/*
 * Keyed by the CUIT string, so one Empresa and Sucursal pair is stored per CUIT.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.Despachos.Modelo.Model.Maestras{
    public class CuitLoginAFIP {
        [Key]
        public string CUIT { get; set; }

        public string Empresa { get; set; }

        public string Sucursal { get; set; }
    }
}

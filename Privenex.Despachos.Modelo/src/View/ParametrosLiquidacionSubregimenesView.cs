/*
 * Parameters for a named liquidation total filtered by subregimen, tied to a despachante CUIT.
 * They hold lists of starting codes to match, exact codes to match, exact codes to exclude, and
 * conceptos.
 */
using System.Collections.Generic;

namespace Privenex.Despachos.Modelo.View
{
    public class ParametrosLiquidacionSubregimenesView
    {
        public string Nombre { get; set; }
        public TotalesView Totales { get; set; }
        public string CuitDespachante { get; set; }
        public List<string> SubregimenesEmpieza { get; set; }
        public List<string> SubregimenesExacto { get; set; }
        public List<string> SubregimenesExcluyeExacto { get; set; }
        public List<string> Conceptos { get; set; }

        /// <summary>
        /// All four lists start empty, so callers can add to them without a null check.
        /// </summary>
        public ParametrosLiquidacionSubregimenesView()
        {
            this.SubregimenesEmpieza = new List<string>();
            this.SubregimenesExacto = new List<string>();
            this.SubregimenesExcluyeExacto = new List<string>();
            this.Conceptos = new List<string>();
        }
    }
}

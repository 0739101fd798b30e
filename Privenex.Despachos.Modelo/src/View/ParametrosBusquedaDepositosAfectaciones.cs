/*
 * Carries filter and paging input for a deposits search. Each filter comes both as a single string
 * and as a list of strings.
 */
using System.Collections.Generic;

namespace Privenex.Despachos.Modelo.View
{
    public class ParametrosBusquedaDepositosAfectaciones
    {
        public string ImpoExpo { get; set; }
        public List<string> ListaImpoExpo { get; set; }

        public string Despachantes { get; set; }
        public List<string> ListaDespachantes { get; set; }
        
        public int? TamanioPagina { get; set; }
        public int? Pagina { get; set; }
        public int? CantidadRegistros { get; set; }
    
        /// <summary>
        /// Both lists start empty rather than null, so callers can add to or iterate them without a
        /// null check.
        /// </summary>
        public ParametrosBusquedaDepositosAfectaciones()
        {
            ListaImpoExpo = new List<string>();
            ListaDespachantes = new List<string>();
        }
    }
}

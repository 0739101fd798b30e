/*
 * Carries filter and paging input for the refund search and has the same shape as the deposits
 * search parameters.
 */
using System.Collections.Generic;

namespace Privenex.Despachos.Modelo.View
{
    public class ParametrosBusquedaReintegros
    {
        public string ImpoExpo { get; set; }
        public List<string> ListaImpoExpo { get; set; }

        public string Despachantes { get; set; }
        public List<string> ListaDespachantes { get; set; }
        
        public int? TamanioPagina { get; set; }
        public int? Pagina { get; set; }
        public int? CantidadRegistros { get; set; }
    
        /// <summary>
        /// Both lists start empty rather than null, so they can be added to or looped over at once.
        /// </summary>
        public ParametrosBusquedaReintegros()
        {
            ListaImpoExpo = new List<string>();
            ListaDespachantes = new List<string>();
        }
    }
}

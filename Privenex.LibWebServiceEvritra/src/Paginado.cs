/*
 * One page of results, with the total count across all pages.
 */
using System.Collections.Generic;

namespace Privenex.LibWebServiceEvritra
{
    public class Paginado<T>
    {
        public int TotalElementos { get; set; }
        public List<T> ElementosEnPagina { get; set; }
    }
}

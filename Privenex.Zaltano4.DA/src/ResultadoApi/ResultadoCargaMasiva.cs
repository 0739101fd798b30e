/*
 * Result of a bulk load, carrying only the article states reported as nonexistent.
 */
using System.Collections.Generic;

namespace Privenex.Zaltano4.ResultadoApi
{
    public class ResultadoCargaMasiva
    {
        public IEnumerable<string> EstadosArticuloInexistentes { get; set; }
    }
}

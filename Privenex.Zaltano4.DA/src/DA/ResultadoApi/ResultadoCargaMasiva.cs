/*
 * Wraps a bulk-load result as a sequence of strings, which is null unless set.
 */
using System.Collections.Generic;

namespace Privenex.Zaltano4.DA.ResultadoApi
{
    public class ResultadoCargaMasiva
    {
        public IEnumerable<string> EstadosArticuloInexistentes { get; set; }
    }
}

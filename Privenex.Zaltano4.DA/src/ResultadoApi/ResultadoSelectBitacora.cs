/*
 * Pairs an article's Bitacora entry with its list of Intervencion records.
 */
using Privenex.Zaltano4.Entidades;
using System.Collections.Generic;

namespace Privenex.Zaltano4.ResultadoApi
{
    public class ResultadoSelectBitacora
    {
        public BitacoraArticuloCatalogo Bitacora { get; set; }
        public List<Intervencion> Intervenciones { get; set; }
    }
}

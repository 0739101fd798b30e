/*
 * Pairs one catalog article with its list of Intervencion entries.
 */
using System.Collections.Generic;
using Privenex.Zaltano4.Entidades;

namespace Privenex.Zaltano4.ResultadoApi
{
    public class ResultadoSelectArticulo
    {
        public ArticuloCatalogo Articulo { get; set; }
        public List<Intervencion> Intervenciones { get; set; }
    }
}

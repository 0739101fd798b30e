/*
 * Pairs a CaratulaProcesoExcel header with the ArticuloProcesoExcel rows that belong to it.
 */
using Privenex.Zaltano4.DA.Entidades.ProcesoExcel;
using System.Collections.Generic;

namespace Privenex.Zaltano4.ResultadoApi
{
    public class ResultadoSelectCaratulaProcesoExcel
    {
        public CaratulaProcesoExcel Caratula { get; set; }
        public IEnumerable<ArticuloProcesoExcel> Articulos { get; set; }
    }
}

/*
 * Holds bar-chart data as legend labels plus a list of series, both created empty by the
 * constructor so callers can Add at once.
 */
using System;
using System.Collections.Generic;

namespace Privenex.Despachos.Modelo.Reportes
{
    public class DatosGraficoBarras
    {

        public List<String> Leyendas { get; set; }
        public List<ValoresDatosGraficoBarras> Valores { get; set; }

        public DatosGraficoBarras()
        {
            Leyendas = new List<string>();
            Valores = new List<ValoresDatosGraficoBarras>();
        }
    }
}

/*
 * Holds one bar-chart series: a legend and its values, with the list created empty so Add works at
 * once.
 */
using System;
using System.Collections.Generic;

namespace Privenex.Despachos.Modelo.Reportes
{
    public class ValoresDatosGraficoBarras
    {

        public String Leyenda { get; set; }
        public List<double> Valores { get; set; }
        public ValoresDatosGraficoBarras()
        {
            Valores = new List<double>();
        }
    }
}

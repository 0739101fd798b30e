using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades
{
    /// <summary>
    /// Valores de un gráfico: nombres de las series y filas.
    /// </summary>
    public class WebUtilsTablaGrafico
    {
        public List<string> NombresColumnas { get; set; }
        public List<WebUtilsFilaTablaGrafico> Filas { get; set; }

        public WebUtilsTablaGrafico()
        {
            NombresColumnas = new List<string>();
            Filas = new List<WebUtilsFilaTablaGrafico>();
        }
    }
}

using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades
{
    /// <summary>
    /// Fila de un gráfico: nombre, color y un valor por serie.
    /// </summary>
    public class WebUtilsFilaTablaGrafico
    {
        public string Nombre { get; set; }
        public string ColorHexadecimal { get; set; }
        public List<double> Valores { get; set; }

        public WebUtilsFilaTablaGrafico()
        {
            // Sin color (""): los gráficos toman los suyos (la torta compara el color recortado con "").
            ColorHexadecimal = "";
            Valores = new List<double>();
        }
    }
}

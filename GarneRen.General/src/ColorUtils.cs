using System.Drawing;

namespace GarneRen.General
{
    /// <summary>
    /// Colores de las pantallas a partir de su código hexadecimal ("#326a85").
    /// </summary>
    public static class ColorUtils
    {
        public static Color ObtenerColor(string Hexadecimal)
        {
            return ColorTranslator.FromHtml(Hexadecimal);
        }
    }
}

using GarneRen.General.Entidades.WebUtils.Enums;

namespace GarneRen.General.Entidades.WebUtils
{
    /// <summary>
    /// Diseño (colores, tamaños, iconos) de una fila, botón o icono. Alineacion arranca en Izquierda.
    /// </summary>
    public class ParametrosDiseño
    {
        public string css { get; set; }
        public string FontSize { get; set; }
        public string Color { get; set; }
        public string IconoFontAwesome { get; set; }
        public string IconoGoogle { get; set; }
        public string Width { get; set; }
        public string Height { get; set; }
        public string HoverClass { get; set; }
        public ParametrosAlineacionEnum Alineacion { get; set; }
        public string BackgroundColor { get; set; }
        public string Padding { get; set; }

        public ParametrosDiseño()
        {
            Alineacion = ParametrosAlineacionEnum.Izquierda;
        }
    }
}

using System.Drawing;

namespace GarneRen.General.Properties
{
    /// <summary>
    /// Imágenes de las pantallas de GarneRen.General (de relleno, generadas en memoria).
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Icono de configuración del login.
        /// </summary>
        internal static Bitmap Configuracion => Recursos.Generar("⚙", "#326a85");
    }
}

using System.Drawing;
using System.Drawing.Drawing2D;

namespace GarneRen.General
{
    /// <summary>
    /// Logos de las aplicaciones. Son imágenes de relleno (un recuadro del color de la aplicación con su inicial),
    /// generadas en memoria.
    /// </summary>
    public static class Recursos
    {
        public static Bitmap Drive => Generar("D", "#1670aa");
        public static Bitmap Herramientas => Generar("H", "#326a85");
        public static Bitmap FirmadorLocal => Generar("F", "#4e89a6");
        public static Bitmap Aplicacion => Generar("A", "#659db8");
        public static Bitmap Despachos => Generar("D", "#2e7d32");
        public static Bitmap Advanced => Generar("A", "#6a1b9a");
        public static Bitmap Clasifica => Generar("C", "#ef6c00");
        public static Bitmap Cabinas => Generar("C", "#00838f");
        public static Bitmap OficinaVirtual => Generar("O", "#5d4037");
        public static Bitmap FirmaDigital => Generar("F", "#c62828");
        public static Bitmap Peltetor => Generar("P", "#283593");

        /// <summary>
        /// Imagen de 64x64 con fondo del color dado y el texto centrado en blanco.
        /// </summary>
        public static Bitmap Generar(string Texto, string ColorHexadecimal)
        {
            Bitmap Imagen = new Bitmap(64, 64);

            using (Graphics G = Graphics.FromImage(Imagen))
            using (Brush Fondo = new SolidBrush(ColorTranslator.FromHtml(ColorHexadecimal)))
            using (Font Fuente = new Font(FontFamily.GenericSansSerif, 28F, FontStyle.Bold, GraphicsUnit.Pixel))
            using (StringFormat Formato = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                G.SmoothingMode = SmoothingMode.AntiAlias;
                G.FillRectangle(Fondo, 0, 0, 64, 64);
                G.DrawString(Texto, Fuente, Brushes.White, new RectangleF(0, 0, 64, 64), Formato);
            }

            return Imagen;
        }
    }
}

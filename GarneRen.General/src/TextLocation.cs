namespace GarneRen.General
{
    /// <summary>
    /// Esta clase es para imprimir textos dentro de colores en imagenes de PDFs
     /// </summary>
    public class TextLocation
    {
        /// <summary>
        /// No unit or range is enforced; the caller sets the coordinate system for X and Y.
        /// </summary>
        public float X { get; set; }
        public float Y { get; set; }
        public string Text { get; set; }
    }
}

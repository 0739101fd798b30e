/*
 * Plain data types for PDF work: a located text box with position, size and matching text, a
 * CUIL's page range with file bytes, boxes grouped by page, and a rendered page image.
 */
namespace GarneRen.General.Entidades.PDF
{
    using System.Collections.Generic;

    public class CoordenadaPDF
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Ancho { get; set; }
        public float Alto { get; set; }
        public string TextoBusqueda { get; set; }
        public string TextoEncontrado { get; set; }
        public string TextoContenedor { get; set; }
    }

    public class CuilPDF
    {
        public string CUIL { get; set; }
        public int PaginaDesde { get; set; }
        public int PaginaHasta { get; set; }
        public byte[] Archivo { get; set; }
    }

    public class PaginaCoordenadas
    {
        public int Pagina { get; set; }
        public List<CoordenadaPDF> Coordenadas { get; set; }

        public PaginaCoordenadas()
        {
            // Starts empty so each box found on the page can be appended directly.
            Coordenadas = new List<CoordenadaPDF>();
        }
    }
    public class PDFImagen
    {
        public int Pagina { get; set; }
        public byte[] Imagen { get; set; }
    }
}

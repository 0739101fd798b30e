using GarneRen.General.Entidades.Enums;
using ImageMagick;
using iTextSharp.text;
using iTextSharp.text.html.simpleparser;
using iTextSharp.text.pdf;
using System.Collections.Generic;
using System.IO;

namespace GarneRen.General.PDF
{
    /// <summary>
    /// PDF: generar desde HTML simple, contar páginas, unir archivos y convertir una página en imagen
    /// (la conversión a imagen usa Ghostscript a través de Magick.NET, así que Ghostscript debe estar instalado).
    /// </summary>
    public static class PDFUtils
    {
        /// <summary>
        /// Genera un PDF con el HTML (A4, o Ancho x Alto en puntos), horizontal o vertical.
        /// </summary>
        public static byte[] GenerarDesdeHTML(string HTML, OrientacionEnum Orientacion = OrientacionEnum.Vertical, double? Ancho = null, double? Alto = null)
        {
            Rectangle Tamaño = Ancho != null && Alto != null ? new Rectangle((float)Ancho.Value, (float)Alto.Value) : PageSize.A4;

            if (Orientacion == OrientacionEnum.Horizontal && Tamaño.Height > Tamaño.Width)
            {
                Tamaño = Tamaño.Rotate();
            }

            using (MemoryStream M = new MemoryStream())
            {
                Document Documento = new Document(Tamaño, 20, 20, 20, 20);
                PdfWriter.GetInstance(Documento, M);
                Documento.Open();

                foreach (var Elemento in HtmlWorker.ParseToList(new StringReader(HTML ?? ""), null))
                {
                    Documento.Add(Elemento);
                }

                Documento.Close();
                return M.ToArray();
            }
        }

        public static int CantidadPaginas(string RutaArchivo)
        {
            return CantidadPaginas(File.ReadAllBytes(RutaArchivo));
        }

        public static int CantidadPaginas(byte[] PDF)
        {
            PdfReader Reader = new PdfReader(PDF);
            int Cantidad = Reader.NumberOfPages;
            Reader.Close();
            return Cantidad;
        }

        /// <summary>
        /// Une los PDF en uno, en el orden dado.
        /// </summary>
        public static byte[] UnirPDFS(List<byte[]> PDFs)
        {
            using (MemoryStream M = new MemoryStream())
            {
                Document Documento = new Document();
                PdfCopy Copia = new PdfCopy(Documento, M);
                Documento.Open();

                foreach (byte[] PDF in PDFs)
                {
                    PdfReader Reader = new PdfReader(PDF);

                    for (int i = 1; i <= Reader.NumberOfPages; i++)
                    {
                        Copia.AddPage(Copia.GetImportedPage(Reader, i));
                    }

                    Reader.Close();
                }

                Documento.Close();
                return M.ToArray();
            }
        }

        /// <summary>
        /// Imagen JPG de la página (desde 1), ajustada a Ancho x Alto, con la calidad dada (1-100).
        /// </summary>
        public static byte[] ConvertirImagen(byte[] PDF, int Pagina, int Ancho, int Alto, int Calidad)
        {
            using (MagickImage Imagen = LeerPagina(PDF, Pagina, 150))
            {
                Imagen.Resize((uint)Ancho, (uint)Alto);
                Imagen.Quality = (uint)Calidad;
                Imagen.Format = MagickFormat.Jpeg;
                return Imagen.ToByteArray();
            }
        }

        /// <summary>
        /// Imagen PNG de la página (desde 1) a la resolución dada.
        /// </summary>
        public static byte[] ConvertirImagenGhostscript(byte[] PDF, int Pagina, int DPI)
        {
            using (MagickImage Imagen = LeerPagina(PDF, Pagina, DPI))
            {
                Imagen.Format = MagickFormat.Png;
                return Imagen.ToByteArray();
            }
        }

        private static MagickImage LeerPagina(byte[] PDF, int Pagina, int DPI)
        {
            GarneRen.General.Imagen.MagickNativo.Cargar();
            MagickReadSettings Opciones = new MagickReadSettings()
            {
                Density = new Density(DPI),
                FrameIndex = (uint)(Pagina - 1),
                FrameCount = 1,
                Format = MagickFormat.Pdf,
            };

            return new MagickImage(PDF, Opciones);
        }
    }
}

/*
 * Builds small HTML fragments and turns HTML into a base64 image: GenerarDesdeHTML renders it to
 * PDF bytes, ConvertirImagen turns those into image bytes, and ConversionUtils encodes them.
 */
using System;

namespace GarneRen.General
{
    public static class HtmlUtils
    {
        public static string ObtenerImagenBase64DeHtml(string HTML,
            GarneRen.General.Entidades.Enums.OrientacionEnum Orientacion =  Entidades.Enums.OrientacionEnum.Vertical, 
            double? Ancho = null, 
            double? Alto = null)
        {
            byte[] PDFBytes = GarneRen.General.PDF.PDFUtils.GenerarDesdeHTML(HTML, Orientacion, Ancho, Alto);

            byte[] ImagenBytes = GarneRen.General.PDF.PDFUtils.ConvertirImagen(PDFBytes, 1, 500, 500, 100);

            return ConversionUtils.ConvertirDeBytesABase64(ImagenBytes);

        }

        public static string ArmarSpan(string Contenido, string Color = null)
        {
            string Span = "<span ";
            // The colour is inserted as given, so ArmarSpan("Hola", "red") yields <span
            // style='color:red'>Hola</span>, while a null colour yields "<span >Hola</span>".
            if (Color != null)
            {
                Span += "style='";
                Span = Span + "color:" + Color;
                Span += "'";
            }
            Span += ">";
            Span += Contenido;
            Span += "</span>";
            return Span;
        }

        /// <summary>
        /// Obtener el "src" de la imagen en base 64
        /// </summary>
        /// <param name="ImagenBase64">La Imagen en base64</param>
        /// <returns>El SRC</returns>
        public static string ObtenerSrcImagenBase64(string ImagenBase64)
        {
            // The MIME type is always PNG, and a space follows the comma.
            return "data:image/png;base64, " + ImagenBase64;
        }
    }
}

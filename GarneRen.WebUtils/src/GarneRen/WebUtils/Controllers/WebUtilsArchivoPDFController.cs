/*
 * Serves PDF pages as images and PDF page counts as JSON for an MVC site. The page endpoint loads
 * the PDF from a path under the site folder or from Base64 text, renders the requested page
 * through Ghostscript at 150, and returns the image as Base64. Every path request goes through
 * RutaArchivoDelSitio, which answers 404 for paths resolving outside the site root.
 */
using GarneRen.General;
using GarneRen.General.Entidades.WebService.Enums;
using GarneRen.General.PDF;
using GarneRen.WebUtils.Entidades;
using System;
using System.IO;
using System.Web;
using System.Web.Mvc;

namespace GarneRen.WebUtils.Controllers
{
    public class WebUtilsArchivoPDFController : WebUtilsBaseUtilidadesController
    {
        public JsonResult ObtenerPaginaArchivo(WebUtilsArchivoPDF ArchivoPDF)
        {
            string imagenBase64 = null;
            byte[] archivoPDF = null;

            // A path wins over Base64 when both are sent.
            if (ArchivoPDF.RutaArchivo != null)
            {
                archivoPDF = System.IO.File.ReadAllBytes(RutaArchivoDelSitio(ArchivoPDF.RutaArchivo));
            }
            else if (ArchivoPDF.ArchivoBase64 != null)
            {
                archivoPDF = ConversionUtils.ConvertirDeBase64ABytes(ArchivoPDF.ArchivoBase64);
            }

            byte[] imagen = PDFUtils.ConvertirImagenGhostscript(archivoPDF, ArchivoPDF.Pagina, 150);
            imagenBase64 = ConversionUtils.ConvertirDeBytesABase64(imagen);

            // Lifts the serializer's length limit so large Base64 images fit.
            return new JsonResult { Data = imagenBase64, MaxJsonLength = int.MaxValue, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
        }

        public JsonResult ObtenerCantidadPaginas(string RutaArchivo)
        {
            return Json(PDFUtils.CantidadPaginas(RutaArchivoDelSitio(RutaArchivo)), JsonRequestBehavior.AllowGet);
        }

        // La ruta completa del archivo, relativa a la carpeta del sitio o absoluta dentro de ella; fuera de ella no se abre
        private string RutaArchivoDelSitio(string RutaArchivo)
        {
            // The trailing separator keeps a sibling folder such as C:\site2 from passing the
            // prefix check for root C:\site.
            string raiz = Path.GetFullPath(Server.MapPath("~/")).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // GetFullPath folds ".." segments, and Combine returns an absolute argument unchanged,
            // so both forms get checked.
            string ruta = Path.GetFullPath(Path.Combine(raiz, RutaArchivo));
            if (!ruta.StartsWith(raiz, StringComparison.OrdinalIgnoreCase))
            {
                throw new HttpException(404, "Archivo no encontrado");
            }
            return ruta;
        }

        public JsonResult ObtenerCantidadPaginasBase64(string ArchivoBase64)
        {           
            byte[] archivoPDF = ConversionUtils.ConvertirDeBase64ABytes(ArchivoBase64);
            
            return Json(PDFUtils.CantidadPaginas(archivoPDF), JsonRequestBehavior.AllowGet);
        }
    }
}

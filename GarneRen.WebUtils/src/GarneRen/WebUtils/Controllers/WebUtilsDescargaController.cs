/*
 * Returns a file from under the application root as base64 inside a WebUtilsDescarga, with Existe
 * showing whether it was found and allowed. The relative path is first mapped against the site
 * root. EsRutaPermitida then keeps it inside that root and away from .config files and reserved
 * ASP.NET folders before anything is read.
 */
using GarneRen.General;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.WebService.Enums;
using GarneRen.WebUtils.Entidades;
using Microsoft.Win32;
using System;
using System.IO;
using System.Web;
using System.Web.Mvc;

namespace GarneRen.WebUtils.Controllers
{
    public class WebUtilsDescargaController : WebUtilsBaseUtilidadesController
    {
        public JsonResult DescargarArchivo(string RutaArchivo)
        {
            WebUtilsDescarga wuDescarga = new WebUtilsDescarga();

            string rutaArchivoMapeada = Server.MapPath("~/" + RutaArchivo);
            if (EsRutaPermitida(rutaArchivoMapeada) && System.IO.File.Exists(rutaArchivoMapeada))
            {
                byte[] archivo = System.IO.File.ReadAllBytes(rutaArchivoMapeada);
                String encodedFile = Convert.ToBase64String(archivo);
                wuDescarga.ArchivoBase64 = encodedFile;
                wuDescarga.Existe = true;
            }
            else
            {
                wuDescarga.Existe = false;
            }

            return new JsonResult { Data = wuDescarga, MaxJsonLength = int.MaxValue, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
        }

        private bool EsRutaPermitida(string rutaMapeada)
        {
            // GetFullPath collapses ".." segments, so a path is judged by where it really points.
            // The trailing separator makes the prefix test match whole folders only: a root of
            // C:\site\ does not accept C:\siteB\x.
            string raiz = Path.GetFullPath(Server.MapPath("~/")).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string ruta = Path.GetFullPath(rutaMapeada);
            if (!ruta.StartsWith(raiz, StringComparison.OrdinalIgnoreCase))
                return false;
            if (string.Equals(Path.GetExtension(ruta), ".config", StringComparison.OrdinalIgnoreCase))
                return false;
            string[] reservadas = { "bin", "App_Code", "App_Data", "App_GlobalResources", "App_LocalResources", "App_WebReferences", "App_Browsers" };
            // Every segment below the root is compared without regard to case. A reserved name
            // anywhere, as in img/bin/a.png, rejects the path.
            foreach (string segmento in ruta.Substring(raiz.Length).Split(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar))
            {
                foreach (string reservada in reservadas)
                {
                    if (string.Equals(segmento, reservada, StringComparison.OrdinalIgnoreCase))
                        return false;
                }
            }
            return true;
        }
    }
}

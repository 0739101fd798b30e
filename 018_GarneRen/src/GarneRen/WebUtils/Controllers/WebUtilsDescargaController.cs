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
            if (System.IO.File.Exists(rutaArchivoMapeada))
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
    }
}

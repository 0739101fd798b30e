/*
 * Answers progress-bar polling by returning the WebUtilsBarraProgreso stored in session under
 * "WebUtilsBarraProgreso" plus an ID, or JSON null when none is stored. A helper also returns the
 * application root path with one trailing slash.
 */
using GarneRen.General;
using GarneRen.General.Entidades.WebUtils;
using GarneRen.WebUtils.Entidades;
using System.Web;
using System.Web.Mvc;

namespace GarneRen.WebUtils.Controllers
{
    public static class Utils
    {
        public static string URL()
        {
            string applicationPath = HttpContext.Current.Request.ApplicationPath;

            // The root stays "/", while a virtual directory "/app" becomes "/app/", so callers can
            // append a relative path directly.
            if (applicationPath == "/")
                return applicationPath;
            else
                return applicationPath + "/";
        }
    }

    public class WebUtilsBarraProgresoController : WebUtilsBaseUtilidadesController
    {
        public JsonResult ActualizarBarraProgreso(string ID)
        {
            // Whatever stores this key must store a WebUtilsBarraProgreso, or the cast below
            // throws.
            if(Session["WebUtilsBarraProgreso" + ID] != null)
            {
                WebUtilsBarraProgreso barraProgreso = (WebUtilsBarraProgreso)Session["WebUtilsBarraProgreso" + ID];

                if (barraProgreso != null)
                {
                    // MaxJsonLength is raised to int.MaxValue so that the serializer's default
                    // length limit does not reject a large progress object.
                    return new JsonResult
                    {
                        Data = barraProgreso,
                        MaxJsonLength = int.MaxValue,
                        JsonRequestBehavior = JsonRequestBehavior.AllowGet
                    };
                }
            }
            
            // A missing or null entry gives null data rather than an error, so the polling client
            // just gets an empty answer.
            return new JsonResult
            {
                Data = null,
                MaxJsonLength = int.MaxValue,
                JsonRequestBehavior = JsonRequestBehavior.AllowGet
            };
        }
    }
}

using System.Web.Http.Filters;
using GarneRen.General;
using GarneRen.General.Entidades.WebService.Enums;

namespace GarneRen.WebUtils.Filters
{
    /// <summary>
    /// Registra en el log cada llamada a la Web API (método, dirección y estado de la respuesta) y las excepciones que salen
    /// de las acciones.
    /// </summary>
    public class LogApiAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuted(HttpActionExecutedContext actionExecutedContext)
        {
            string Llamada = actionExecutedContext.Request.Method + " " + actionExecutedContext.Request.RequestUri;

            if (actionExecutedContext.Exception != null)
            {
                LogsUtils.Loguear("API: " + Llamada, TipoLogEnum.Error, Excepcion: actionExecutedContext.Exception);
            }
            else
            {
                LogsUtils.Loguear("API: " + Llamada + " -> " + (int?)actionExecutedContext.Response?.StatusCode, TipoLogEnum.Info);
            }
        }
    }
}

using System;
using System.Threading;
using System.Web;
using System.Web.Mvc;
using GarneRen.General;
using GarneRen.General.Entidades.WebService.Enums;
using Privenex.Coordinador.Interfaces.Models;
using Privenex.Coordinador.Interfaces.Shared;

namespace Privenex.Coordinador.WebApp.Controllers
{
    /// <summary>
    /// Lo que comparten los controladores del sitio: la base del Coordinador, el cliente de su API (ambos creados en
    /// Application_Start), el proyecto con el que el sitio se registra en el Login y la cookie del token de la sesión.
    /// </summary>
    public static class Shared
    {
        public const string NombreProyectoLogin = "Privenex.Coordinador.WebApp";

        const string CookieToken = "CoordinadorToken";

        public static CoordinadorDb Db;

        public static CoordinadorApi Coordinador;

        /// <summary>
        /// Pide un recurso hasta Retries veces, mientras falle o venga vacío (null); entre intentos espera un segundo.
        /// Si ningún intento lo obtiene devuelve el default.
        /// </summary>
        public static T TryPullResource<T>(Func<T> Pull, int Retries = 3)
        {
            for (int Intento = 1; ; Intento++)
            {
                try
                {
                    T Recurso = Pull();
                    if (Recurso != null || Intento >= Retries) return Recurso;
                }
                catch (Exception Ex)
                {
                    LogsUtils.Loguear($"TryPullResource: intento {Intento} de {Retries} fallido.", TipoLogEnum.Error, Excepcion: Ex);
                    if (Intento >= Retries) return default(T);
                }
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Token de la sesión de máquina virtual que el navegador guarda, o null.
        /// </summary>
        public static string GetTokenCookie(Controller Controlador)
        {
            return Controlador.Request.Cookies[CookieToken]?.Value;
        }

        /// <summary>
        /// Guarda en el navegador el token de la sesión que devolvió la API.
        /// </summary>
        public static void SetTokenCookie(Controller Controlador, UrlResponse Respuesta)
        {
            if (string.IsNullOrWhiteSpace(Respuesta?.Token)) return;

            Controlador.Response.Cookies.Add(new HttpCookie(CookieToken, Respuesta.Token) { HttpOnly = true });
        }
    }
}

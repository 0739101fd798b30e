/*
 * Holds process-wide session and configuration state in static, settable properties. Every caller
 * in the process reads and writes the same values: the current application, logged-in users and
 * contacts, login environment and URLs, connection strings, feature flags, and delegates for
 * fetching the user id, notification data and login logging. Nothing here sets these values. The
 * one method derives the header colour from the current application.
 */
using GarneRen.General.Entidades.Configuracion;
using GarneRen.General.Entidades.Enums;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.Metodos;
using GarneRen.General.Entidades.Web;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace GarneRen.General.Sesion
{
    public static class SesionUtilidades
    {
        public static UtilidadesAplicacion Aplicacion { get; set; }
        /// <summary>
        /// Nullable, so it reads as null until some caller assigns it.
        /// </summary>
        public static DateTime? FechaAplicacionObtenida { get; set; }

        public static List<UtilidadesAplicacion> AplicacionesLogin { get; set; }
        public static ObtenerUserIdLogueado MetodoObtenerUserIdLogueado { get; set; }
        /// <summary>
        /// Null means no id has been stored yet. It sits beside the MetodoObtenerUserIdLogueado
        /// delegate, but this class does not link the two.
        /// </summary>
        public static int? UserIdLogueado { get; set; }
        public static UtilidadesUsuario UsuarioLogueado { get; set; }
        public static List<UtilidadesUsuario> Contactos { get; set; }
        /// <summary>
        /// Clase Proxy
        /// </summary>
        public static Proxy Proxy { get; set; }
        public static Assembly Assembly { get; set; }
        public static string Version { get; set; }

        /// <summary>
        /// Ambiente a conectarse en el Login.
        /// Se deben configurar los ambientes GET y SET también.
        /// </summary>
        public static AmbienteEnum? Ambiente { get; set; }

        /// <summary>
        /// URL a conectarse en el Login.
        /// Se deben configurar las URLs GET y SET también.
        /// </summary>
        public static UrlEnum? Url { get; set; }
        public static string ProyectoOrigen { get; set; }
        public static string ProyectoLogin { get; set; }
        public static bool? ValidarLogin { get; set; }
        /// <summary>
        /// A non-nullable int, so it reads as 0 until configured.
        /// </summary>
        public static int FrecuenciaMinutosLogin { get; set; }
        public static List<UtilidadesAplicacionURL> AplicacionesURL { get; set; }
        public static string ConnectionStringPrincipal { get; set; }
        public static string ConnectionStringLogin { get; set; }
        public static bool UsuarioUnicoLogueado { get; set; }
        public static string IP_Host { get; set; }
        public static bool RegistrarActividad { get; set; }
        public static bool PantallaInicio { get; set; }
        public static bool FondoGris { get; set; }
        public static ObtenerInformacionNotificacion MetodoInformacionNotificacion { get; set; }

        public static List<UtilidadesUsuario> UsuariosLogueadosServicio { get; set; }
        public static DateTime? UltimaConsultaUsuariosServicio { get; set; }

        public static List<AppSetting> Configuraciones { get; set; }
        public static bool DatosAccesoNotificacionLocal { get; set; }

        /// <summary>
        /// ObtenerColorAplicacion does not consult this property; it reads only Aplicacion.
        /// </summary>
        public static string ColorAplicacionHexadecimal { get; set; }
        public static string VistaParcialSoporteInformacionAplicacion { get; set; }

        public static AmbienteEnum? AmbienteWebApiLoginAccesos { get; set; }
        public static AmbienteEnum? AmbienteWebPeltetorSuscriptor { get; set; }
        /// <summary>
        /// The only property with an initializer. It starts as true, while the other bools start as
        /// false.
        /// </summary>
        public static bool RecuperacionClaveNotificacionLocal { get; set; } = true;
        public static bool EsCore { get; set; }
        public static List<ConnectionStringBaseDatos> ConnectionStrings { get; set; }
        public static bool LoguearRendimientoLocal { get; set; }
        public static LoguearBaseLogin MetodoLoguearBaseLogin { get; set; }
        public static bool LoginObligatorioAplicacion { get; set; }
        public static string AccionInicio { get; set; }
        public static string ControladorInicio { get; set; }
        public static bool LogCore { get; set; }
        /// <summary>
        /// Like the other non-nullable ints, it reads as 0 if never set.
        /// </summary>
        public static int FrecuenciaEjecucionMilisegundos { get; set; }
        public static bool EsWorkerService { get; set; }


        /// <summary>
        /// The &amp;&amp; short-circuits, so Trim is reached only when Aplicacion and its colour
        /// are non-null. A colour of "   " fails the check and falls back. A colour of " #1A2B3C "
        /// passes and is returned untrimmed, spaces included.
        /// </summary>
        public static string ObtenerColorAplicacion()
        {
            if (Aplicacion != null && Aplicacion.ColorHexFondoEncabezado != null && Aplicacion.ColorHexFondoEncabezado.Trim() != "")
            {
                return Aplicacion.ColorHexFondoEncabezado;
            }
            else
            {
                // The fallback is black in hex form, so callers always receive a non-null string.
                return "#000000";
            }
        }

    }
}

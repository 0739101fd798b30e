/*
 * Holds one application's settings and its role, module and web-action tree, and answers
 * authorization and logging questions from that data in memory. ObtenerAccionesPermitidas finds
 * the first role in Roles that the user holds for this Proyecto and gathers the web actions of
 * that role's modules. TienePermisos uses that list to check one controller and action pair.
 * RequiereAutenticacionWebApi instead looks through every role, so an action registered under any
 * role counts as protected. DeboLoguearWebApi maps an environment and a log level to one of
 * fifteen boolean flags. The permission methods need Roles, each role's Modulos and each module's
 * AccionesWeb to be non-null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesAplicacion
    {
        #region Propiedades
        public int ID { get; set; }
        public string Nombre { get; set; }
        public string NombreComercial { get; set; }
        public string Proyecto { get; set; }
        public string Solucion { get; set; }
        public int? TipoAplicacionID { get; set; }
        public string ColorHexFondoEncabezado { get; set; }
        public List<UtilidadesRolAplicacion> Roles { get; set; }
        public List<UtilidadesBotonNivel1Aplicacion> BotonesMenuNivel1 { get; set; }
        public List<UtilidadesBotonNivel1Aplicacion> BotonesMenuNivel1SinLogin { get; set; }
        public List<UtilidadesModuloAplicacion> Modulos { get; set; }
        public List<UtilidadesGrillaAplicacion> Grillas { get; set; }
        /// <summary>
        /// Unlike the other lists, the constructor does not create this one, so it is null on a new
        /// instance until assigned.
        /// </summary>
        public List<UtilidadesRelacionesColumnas> RelacionesColumnas { get; set; }
        public bool CargaUsuarios { get; set; }
        public bool MesaAyuda { get; set; }
        public bool Habilitado { get; set; }
        public string UrlProduccion { get; set; }
        public string UrlTest { get; set; }
        public string UrlLocal { get; set; }
        public string TelegramChatID { get; set; }
        public string Tienda_Android { get; set; }
        public string Tienda_IOS { get; set; }
        public string Tienda_Windows { get; set; }
        public string Tienda_Mac { get; set; }
        public string NombreServicioInstalado { get; set; }
        public string VersionObligatoria { get; set; }
        public DateTime? FechaObtenidaApiLogin { get; set; }
        public bool Soporte { get; set; }
        public bool Desarrollador { get; set; }
        public bool Tester { get; set; }
        public string RutaInstalacionProduccion { get; set; }
        public string RutaInstalacionProduccion2 { get; set; }
        public string RutaInstalacionTest { get; set; }
        public string RutaBackupProduccion { get; set; }
        public string RutaBackupTest { get; set; }
        public DateTime? FechaPublicarProduccion { get; set; }
        public DateTime? FechaPublicarProduccion2 { get; set; }
        public DateTime? FechaPublicarTest { get; set; }
        public DateTime? FechaPublicacionSubidaProduccion { get; set; }
        public DateTime? FechaPublicacionSubidaProduccion2 { get; set; }
        public DateTime? FechaPublicacionSubidaTest { get; set; }
        public int? UserIdPublicadorProduccion { get; set; }
        public int? UserIdPublicadorProduccion2 { get; set; }
        public int? UserIdPublicadorTest { get; set; }
        public string ColorHexPrincipal { get; set; }
        public bool? EjecutandoProcesos { get; set; }
        public string IconoFontAwesome { get; set; }
        public bool EnEjecucion { get; set; }
        public string VersionProduccion { get; set; }
        public string VersionTest { get; set; }
        /// <summary>
        /// These fifteen flags are read only by DeboLoguearWebApi, with one flag for each
        /// environment and log level pair.
        /// </summary>
        public bool LogWebApi_Produccion_Info { get; set; }
        public bool LogWebApi_Produccion_Debug { get; set; }
        public bool LogWebApi_Produccion_Error { get; set; }
        public bool LogWebApi_Produccion_Fatal { get; set; }
        public bool LogWebApi_Produccion_Warning { get; set; }
        public bool LogWebApi_Test_Info { get; set; }
        public bool LogWebApi_Test_Debug { get; set; }
        public bool LogWebApi_Test_Error { get; set; }
        public bool LogWebApi_Test_Fatal { get; set; }
        public bool LogWebApi_Test_Warning { get; set; }
        public bool LogWebApi_Local_Info { get; set; }
        public bool LogWebApi_Local_Debug { get; set; }
        public bool LogWebApi_Local_Error { get; set; }
        public bool LogWebApi_Local_Fatal { get; set; }
        public bool LogWebApi_Local_Warning { get; set; }
        public List<UtilidadesProcesoAplicacion> Procesos { get; set; }
        public bool? PermitirActualizacion { get; set; }
        public string UrlIcono { get; set; }
        #endregion
        /// <summary>
        /// Creates Roles, BotonesMenuNivel1, Modulos, Grillas, Procesos and
        /// BotonesMenuNivel1SinLogin as empty lists, so code can add to them without null checks.
        /// </summary>
        public UtilidadesAplicacion()
        {
            Roles = new List<UtilidadesRolAplicacion>();
            BotonesMenuNivel1 = new List<UtilidadesBotonNivel1Aplicacion>();
            Modulos = new List<UtilidadesModuloAplicacion>();
            Grillas = new List<UtilidadesGrillaAplicacion>();
            Procesos = new List<UtilidadesProcesoAplicacion>();
            BotonesMenuNivel1SinLogin = new List<UtilidadesBotonNivel1Aplicacion>();
        }

        /// <summary>
        /// Only the first matching role is used. If a user holds two roles of this application, the
        /// second role's actions are left out, so the order of Roles decides the result. The result
        /// is an empty list when no role matches. An action shared by several modules appears once
        /// per module.
        /// </summary>
        public List<UtilidadesAccionWebAplicacion> ObtenerAccionesPermitidas(UtilidadesUsuario Usuario)
        {
            List<UtilidadesAccionWebAplicacion> Acciones = new List<UtilidadesAccionWebAplicacion>();

            // TieneRol is called with the role's Nombre and this application's Proyecto.
            // FirstOrDefault stops at the first role the user holds, or gives null.
            UtilidadesRolAplicacion RolEncontrado = Roles.Where(R => Usuario.TieneRol(R.Nombre, Proyecto)).FirstOrDefault();

            if(RolEncontrado != null)
            {
                foreach (UtilidadesModuloAplicacion Modulo in RolEncontrado.Modulos)
                {
                    Acciones.AddRange(Modulo.AccionesWeb);
                }
            }


            return Acciones;
        }

        /// <summary>
        /// The action list is rebuilt on every call. For example, if the first matched role has a
        /// module exposing Controlador "Clientes" and Accion "Listar", the call with those two
        /// strings returns true. The == comparison is ordinal and case-sensitive, so "clientes"
        /// would return false.
        /// </summary>
        public bool TienePermisos(UtilidadesUsuario Usuario, string Controlador, string Accion)
        {
            List<UtilidadesAccionWebAplicacion> Acciones = ObtenerAccionesPermitidas(Usuario);
            return Acciones.Any(A => (A.Controlador == Controlador) && (A.Accion == Accion));
        }

        /// <summary>
        /// Unlike ObtenerAccionesPermitidas, this ignores the user and scans all roles. It returns
        /// true at the first action matching both strings, and false when no role lists the pair.
        /// </summary>
        public bool RequiereAutenticacionWebApi(string Controlador, string Accion)
        {
            //Obtengo todos las acciones de todos los roles
            foreach (UtilidadesRolAplicacion Rol in Roles)
            {
                foreach (UtilidadesModuloAplicacion Modulo in Rol.Modulos)
                {
                    foreach (UtilidadesAccionWebAplicacion AccionWeb in Modulo.AccionesWeb)
                    {
                        if ((AccionWeb.Accion == Accion) && (AccionWeb.Controlador == Controlador))
                        {
                            return true;
                        }
                    }
                }
            }

            //Si no encontro la accion detro de las acciones registradas para autenticacion, entonces no requiere autenticacion.
            return false;
        }

        /// <summary>
        /// Example: Ambiente Test with TipoLog Error returns LogWebApi_Test_Error.
        /// </summary>
        public bool DeboLoguearWebApi(Enums.AmbienteEnum? Ambiente, WebService.Enums.TipoLogEnum TipoLog)
        {
            // A null Ambiente matches none of the three comparisons and falls through to false.
            if (Ambiente == Enums.AmbienteEnum.Produccion)
            {
                if (TipoLog == WebService.Enums.TipoLogEnum.Info)
                    return LogWebApi_Produccion_Info;

                if (TipoLog == WebService.Enums.TipoLogEnum.Debug)
                    return LogWebApi_Produccion_Debug;

                if (TipoLog == WebService.Enums.TipoLogEnum.Error)
                    return LogWebApi_Produccion_Error;

                if (TipoLog == WebService.Enums.TipoLogEnum.Fatal)
                    return LogWebApi_Produccion_Fatal;

                if (TipoLog == WebService.Enums.TipoLogEnum.Warning)
                    return LogWebApi_Produccion_Warning;
            }
            else if (Ambiente == Enums.AmbienteEnum.Test)
            {
                if (TipoLog == WebService.Enums.TipoLogEnum.Info)
                    return LogWebApi_Test_Info;

                if (TipoLog == WebService.Enums.TipoLogEnum.Debug)
                    return LogWebApi_Test_Debug;

                if (TipoLog == WebService.Enums.TipoLogEnum.Error)
                    return LogWebApi_Test_Error;

                if (TipoLog == WebService.Enums.TipoLogEnum.Fatal)
                    return LogWebApi_Test_Fatal;

                if (TipoLog == WebService.Enums.TipoLogEnum.Warning)
                    return LogWebApi_Test_Warning;
            }
            else if (Ambiente == Enums.AmbienteEnum.Local)
            {
                if (TipoLog == WebService.Enums.TipoLogEnum.Info)
                    return LogWebApi_Local_Info;

                if (TipoLog == WebService.Enums.TipoLogEnum.Debug)
                    return LogWebApi_Local_Debug;

                if (TipoLog == WebService.Enums.TipoLogEnum.Error)
                    return LogWebApi_Local_Error;

                if (TipoLog == WebService.Enums.TipoLogEnum.Fatal)
                    return LogWebApi_Local_Fatal;

                if (TipoLog == WebService.Enums.TipoLogEnum.Warning)
                    return LogWebApi_Local_Warning;
            }

            // Reached for a null environment, any environment other than Produccion, Test or
            // Local, or a log type other than the five checked.
            return false;
        }

    }
}

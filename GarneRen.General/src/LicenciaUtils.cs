/*
 * Asks a remote licence service whether this machine may run an application. It sends the MAC
 * address and machine name with a project name, and turns the reply into a bool.
 */
using GarneRen.General.Entidades;
using GarneRen.General.Entidades.Web;
using GarneRen.General.Entidades.WebService;
using System;
using System.Windows;

namespace GarneRen.General
{
    /// <summary>
    /// Licencia Utils
    /// </summary>
    public static class LicenciaUtils
    {
        /// <summary>
        /// Chequeo online de licencias
        /// </summary>
        /// <returns></returns>
        public static bool TengoLicencia(string NombreProyecto = null)
        {
            LicenciaWS Licencia = new LicenciaWS();

            EquipoWS Equipo = new EquipoWS();
            Equipo.MacAddress = EquipoUtils.ObtenerMacAddress();
            Equipo.Nombre = EquipoUtils.ObtenerNombreEquipo();

            AplicacionWS Aplicacion = new AplicacionWS();
            // Without a name, the project is taken from the assembly of the method that called
            // TengoLicencia, not from this library's own assembly.
            Aplicacion.Proyecto = NombreProyecto == null ?
                System.Reflection.Assembly.GetCallingAssembly().GetName().Name : NombreProyecto;

            Licencia.Aplicacion = Aplicacion;
            Licencia.Equipo = Equipo;

            // The request is posted with bool as the expected result type. What comes back in
            // Resultado depends on WebUtils.Post.
            RespuestaWeb Respuesta = WebUtils.Post<bool>("http://licencias.example/Utilidades/api/Licencia/PostLicencia", Licencia, TipoResultado: TipoResultadoWebEnum.Object);

            // A null result means no licence. A result that is not a boxed bool makes the cast
            // throw, which is caught, so that case also falls through to false.
            if (Respuesta.Resultado != null)
            {
                try
                {
                    return (bool)Respuesta.Resultado;
                }
                catch (Exception)
                {
                }
            }

            return false;
        }
    }
}

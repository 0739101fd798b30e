/*
 * Static helpers let server code reach one SignalR client of this hub by connection ID. Two push a
 * progress percentage and text to different client-side progress bars, and one invokes the
 * client's EnviarIP handler with no arguments. Each skips a null or blank ID and logs any
 * exception instead of throwing, so a failed notification does not interrupt the caller.
 */
using GarneRen.General;
using Microsoft.AspNet.SignalR;
using System;

namespace GarneRen.WebUtils.Hubs
{
    public class WebUtilsHub : Hub
    {
        public static void ActualizarBarraProgresoCargandoGeneral(double Porcentaje, string Texto, object ConnectionID)
        {
            try
            {
                // The ID arrives as object, so it is tested after ToString and Trim; an ID of only
                // spaces is skipped, not sent.
                if (ConnectionID != null && ConnectionID.ToString().Trim() != "")
                {
                    var Contexto = GlobalHost.ConnectionManager.GetHubContext<WebUtilsHub>();
                    Contexto.Clients.Client(ConnectionID.ToString()).ActualizarBarraProgresoCargandoGeneral(Porcentaje, Texto);
                }

            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, General.Entidades.WebService.Enums.TipoLogEnum.Excepcion, ex.ToString());
            }
        }
        /// <summary>
        /// Same as the general variant, but calls the client's
        /// ActualizarBarraProgresoCargandoVentana method instead.
        /// </summary>
        public static void ActualizarBarraProgresoCargandoVentana(double Porcentaje, string Texto, object ConnectionID)
        {
            try
            {
                if (ConnectionID != null && ConnectionID.ToString().Trim() != "")
                {
                    var Contexto = GlobalHost.ConnectionManager.GetHubContext<WebUtilsHub>();
                    Contexto.Clients.Client(ConnectionID.ToString()).ActualizarBarraProgresoCargandoVentana(Porcentaje, Texto);
                }

            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, General.Entidades.WebService.Enums.TipoLogEnum.Excepcion, ex.ToString());
            }
        }

        public static void EnviarIP(object ConnectionID)
        {
            try
            {
                if (ConnectionID != null && ConnectionID.ToString().Trim() != "")
                {
                    var Contexto = GlobalHost.ConnectionManager.GetHubContext<WebUtilsHub>();
                    Contexto.Clients.Client(ConnectionID.ToString()).EnviarIP();
                }

            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, General.Entidades.WebService.Enums.TipoLogEnum.Excepcion, ex.ToString());
            }
        }
    }
}

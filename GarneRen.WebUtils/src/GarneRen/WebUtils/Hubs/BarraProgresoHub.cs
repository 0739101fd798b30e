/*
 * Lets server code push a progress percentage and text to one SignalR client from outside any hub
 * instance. The message goes through this hub's context, and exceptions are logged, not thrown.
 */
using GarneRen.General;
using Microsoft.AspNet.SignalR;
using System;

namespace GarneRen.WebUtils.Hubs
{
    public class BarraProgresoHub : Hub
    {
        public static void ActualizarBarraProgreso(double Porcentaje, string Texto, string ConnectionID)
        {
            try
            {
                // A null connection ID means no client to notify, so nothing is sent.
                if (ConnectionID != null)
                {
                    var Contexto = GlobalHost.ConnectionManager.GetHubContext<BarraProgresoHub>();
                    Contexto.Clients.Client(ConnectionID).ActualizarProgresoJavascript(Porcentaje, Texto);
                }

            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, General.Entidades.WebService.Enums.TipoLogEnum.Excepcion, ex.ToString());
            }
        }
    }
}

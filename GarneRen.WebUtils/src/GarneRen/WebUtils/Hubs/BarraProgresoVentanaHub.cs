/*
 * Sends a progress percentage and text to one client through this hub's own context, so only
 * clients connected to this hub receive it; errors are logged, not thrown.
 */
using GarneRen.General;
using Microsoft.AspNet.SignalR;
using System;

namespace GarneRen.WebUtils.Hubs
{
	public class BarraProgresoVentanaHub : Hub
	{
		public static void ActualizarBarraProgreso(double Porcentaje, string Texto, string ConnectionID)
		{
			try
			{
				if (ConnectionID != null)
				{
					var Contexto = GlobalHost.ConnectionManager.GetHubContext<BarraProgresoVentanaHub>();
					Contexto.Clients.Client(ConnectionID).ActualizarProgresoJavascript(Porcentaje, Texto);
				}
			}
			catch (Exception e)
			{
				LogsUtils.Loguear(e.Message, General.Entidades.WebService.Enums.TipoLogEnum.Excepcion, e.ToString());
			}
		}
	}
}

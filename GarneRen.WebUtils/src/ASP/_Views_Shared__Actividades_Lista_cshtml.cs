using System.Web.Mvc;
using System.Web.WebPages;
using GarneRen.General.Entidades.WebUtils.Actividad;
using GarneRen.WebUtils.Entidades;

namespace ASP
{
    /// <summary>
    /// Actividades registradas sobre un objeto (WebUtilsActividad/ObtenerActividades): fecha, usuario, IP y navegador.
    /// </summary>
    [PageVirtualPath("~/Views/Shared/_Actividades_Lista.cshtml")]
    public class _Views_Shared__Actividades_Lista_cshtml : WebViewPage<WebUtilsListaActividades>
    {
        public override void Execute()
        {
            WriteLiteral("<table id=\"tblActividades");
            Write(Model.ID);
            WriteLiteral("\" style=\"width:100%\">\r\n    <tr><th>Inicio</th><th>Fin</th><th>Usuario</th><th>IP</th><th>Navegador</th></tr>\r\n");
            if (Model.Actividades != null)
            {
                foreach (WebUtilsActividad Actividad in Model.Actividades)
                {
                    WriteLiteral("    <tr><td>");
                    Write(Actividad.FechaInicio);
                    WriteLiteral("</td><td>");
                    Write(Actividad.FechaFin);
                    WriteLiteral("</td><td>");
                    Write(Actividad.UserId);
                    WriteLiteral("</td><td>");
                    Write(Actividad.IP);
                    WriteLiteral("</td><td>");
                    Write(Actividad.Navegador + " " + Actividad.VersionNavegador);
                    WriteLiteral("</td></tr>\r\n");
                }
            }
            WriteLiteral("</table>\r\n");
        }
    }
}

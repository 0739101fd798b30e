using System.Web.Mvc;
using System.Web.WebPages;
using GarneRen.General.Entidades.WebUtils.Lista;
using GarneRen.WebUtils.Entidades.Parametros.Lista;

namespace ASP
{
    /// <summary>
    /// Plantillas guardadas de una lista (WebUtilsLista/ObtenerPlantillas); la predeterminada va marcada.
    /// </summary>
    [PageVirtualPath("~/Views/Shared/Lista/_PlantillasLista.cshtml")]
    public class _Views_Shared_Lista__PlantillasLista_cshtml : WebViewPage<ParametrosVistaParcialPlantillasLista>
    {
        public override void Execute()
        {
            if (Model.Plantillas.Count == 0)
            {
                WriteLiteral("<div style=\"color:#979797;padding:10px\">No hay plantillas guardadas</div>\r\n");
                return;
            }

            foreach (WebUtilsListaPlantilla Plantilla in Model.Plantillas)
            {
                WriteLiteral("<div class=\"WebUtilsListaPlantilla\" data-id=\"");
                Write(Plantilla.ID);
                WriteLiteral("\" style=\"padding:5px\">");
                Write(Plantilla.Nombre);
                if (Plantilla.Predeterminada)
                    WriteLiteral(" <i class=\"fas fa-star\" style=\"color:#debc00\"></i>");
                WriteLiteral("</div>\r\n");
            }
        }
    }
}

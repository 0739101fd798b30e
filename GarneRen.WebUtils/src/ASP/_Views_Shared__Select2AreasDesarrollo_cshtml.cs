using System.Web.Mvc;
using System.Web.Mvc.Html;
using System.Web.WebPages;
using GarneRen.WebUtils.Entidades.Parametros;

namespace ASP
{
    /// <summary>
    /// Select2 de la vista de tareas: el _Select2Multiple con los datos de /WebUtilsLogin/ObtenerAreasDesarrolloSelect2.
    /// </summary>
    [PageVirtualPath("~/Views/Shared/_Select2AreasDesarrollo.cshtml")]
    public class _Views_Shared__Select2AreasDesarrollo_cshtml : WebViewPage<ParametrosVistaParcialSelect2UsuariosTareas>
    {
        public override void Execute()
        {
            Write(Html.Partial("_Select2Multiple", new ViewDataDictionary { { "ID", Model.ID }, { "URLDatos", "/WebUtilsLogin/ObtenerAreasDesarrolloSelect2" }, { "Mensaje", "Seleccione Areas" }, { "CantidadMinimaCaracteresBusqueda", 0 }, { "Width", "100%" }, { "ClaseGoogleIcons", "code" }, { "Multiple", Model.Multiple }, { "Inicializar", true } }));
        }
    }
}

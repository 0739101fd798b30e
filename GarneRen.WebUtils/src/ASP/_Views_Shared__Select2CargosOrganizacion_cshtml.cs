namespace ASP
{
    using System.Data.SqlTypes;
    using System.Dynamic;
    using System.IO.Compression;
    using System.Security.Principal;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Http;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    using System.Security.AccessControl;
    using ClosedXML;
    using ClosedXML.Excel;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Bson;
    using Newtonsoft.Json.Converters;
    using Newtonsoft.Json.Schema;
    using Google.Authenticator;
    using Microsoft.AspNet.SignalR;
    using Microsoft.CSharp;
    using Dapper;
    using System.Net.Http;
    using Microsoft.Reporting.WinForms;
    using System.Web.UI.WebControls;

    using GarneRen.General;
    using GarneRen.General.BaseDatos;
    using GarneRen.General.Entidades;
    using GarneRen.General.Sesion;
    using GarneRen.WebUtils.Entidades;
    using GarneRen.WebUtils.Entidades.Parametros;
    using GarneRen.WebUtils.Entidades.Iconos;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_Select2CargosOrganizacion.cshtml")]
    public class _Views_Shared__Select2CargosOrganizacion_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialSelect2CargosOrganizacion>
    {
        public _Views_Shared__Select2CargosOrganizacion_cshtml()
        {
        }
        public override void Execute()
        {
            WriteLiteral("\r\n");
            
            
            #line 3 "E:\Repositorio_Github\WebUtils_Arquitectura_MVC\WebUtils\Views\Shared\_Select2CargosOrganizacion.cshtml"
    if(!Model.Multiple.HasValue)
    {
        Model.Multiple = false;
    }

            
            #line default
            #line hidden
            WriteLiteral("\r\n\r\n\r\n\r\n");
            
            
            #line 11 "E:\Repositorio_Github\WebUtils_Arquitectura_MVC\WebUtils\Views\Shared\_Select2CargosOrganizacion.cshtml"
Write(Html.Partial("_Select2Multiple", new ViewDataDictionary { { "ID", Model.ID }, { "URLDatos", "/WebUtilsLogin/ObtenerCargosOrganizacionSelect2" }, { "Mensaje", "Seleccione Cargos" }, { "CantidadMinimaCaracteresBusqueda", 0 }, { "Width", "100%" }, { "Multiple", Model.Multiple }, { "Inicializar", true } }));

            
            #line default
            #line hidden
            WriteLiteral("\r\n\r\n\r\n\r\n\r\n");
        }
    }
}
#pragma warning restore 1591

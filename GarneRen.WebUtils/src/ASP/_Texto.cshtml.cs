#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 1 "..\..\Views\Shared\_Texto.cshtml"
    using GarneRen.General;
    
    #line default
    #line hidden
    using GarneRen.General.Entidades.Enums;
    using Microsoft.AspNet.SignalR;
    using GarneRen.General.Entidades.Login;
    
    #line 2 "..\..\Views\Shared\_Texto.cshtml"
    
    #line default
    #line hidden
    
    #line 3 "..\..\Views\Shared\_Texto.cshtml"
    using System.Web.Configuration;
    
    #line default
    #line hidden
    
    #line 4 "..\..\Views\Shared\_Texto.cshtml"
    using System.Net.Configuration;
    
    #line default
    #line hidden
    
    #line 5 "..\..\Views\Shared\_Texto.cshtml"
    using GarneRen.WebUtils;
    
    #line default
    #line hidden
    using Newtonsoft.Json;
    using System.Security.Cryptography;
    using Google.Authenticator;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_Texto.cshtml")]
    public class _Views_Shared__Texto_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialTexto>
    {
        public _Views_Shared__Texto_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

            
            #line 9 "..\..\Views\Shared\_Texto.cshtml"
 


            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 11 "..\..\Views\Shared\_Texto.cshtml"
 
    IdiomaEnum idioma = IdiomaEnum.ES_ES;    
    
            
            #line default
            #line hidden
            
            #line 13 "..\..\Views\Shared\_Texto.cshtml"
     if (Session != null)
    {
        UtilidadesUsuario utilidadesUsuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];
        if (utilidadesUsuario != null)
        {
            if (utilidadesUsuario.IdiomaID.HasValue)
            {
                idioma = (IdiomaEnum)utilidadesUsuario.IdiomaID.Value;
            }
        }
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n");


            
            #line 29 "..\..\Views\Shared\_Texto.cshtml"
    
    #line default
    #line hidden
    
            
            #line 29 "..\..\Views\Shared\_Texto.cshtml"
    if (Model.Texto != null)
    {

        
            
            #line default
            #line hidden
            
            #line 31 "..\..\Views\Shared\_Texto.cshtml"
    Write(Html.Raw(HttpUtility.HtmlDecode(IdiomaUtils.Traducir(Model.Texto, idioma))));

        
            
            #line default
            #line hidden
            
            #line 31 "..\..\Views\Shared\_Texto.cshtml"
                                                                          
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");


            
            #line 33 "..\..\Views\Shared\_Texto.cshtml"
    
    #line default
    #line hidden
        }
    }
}

#pragma warning restore 1591

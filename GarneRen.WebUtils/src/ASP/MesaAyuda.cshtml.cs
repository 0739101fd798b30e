namespace ASP {
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/WebUtilsLogin/MesaAyuda.cshtml")]
    public class _Views_WebUtilsLogin_MesaAyuda_cshtml : System.Web.Mvc.WebViewPage<dynamic> {
        public _Views_WebUtilsLogin_MesaAyuda_cshtml() {
        }
        public override void Execute() {

            
            #line 2 "..\..\Views\WebUtilsLogin\MesaAyuda.cshtml"
Write(Html.Partial("~/Views/Shared/Chat/_ChatMesa.cshtml"));

            
            #line default
            #line hidden

        }
    }
}
#pragma warning restore 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using GarneRen.WebUtils.Entidades.Parametros;
    
    #line 2 "..\..\Views\Shared\Spinners\_Spinner_10.cshtml"
    
    #line default
    #line hidden
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    
    using RazorGenerator.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/Spinners/_Spinner_10.cshtml")]
    public class _Views_Shared_Spinners__Spinner_10_cshtml : System.Web.Mvc.WebViewPage<ParametrosVistaParcialSpinner>
    {
        public _Views_Shared_Spinners__Spinner_10_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

            
            #line 4 "..\..\Views\Shared\Spinners\_Spinner_10.cshtml"
  
    if (Model.FontSize == null)
    {
        Model.FontSize = "40px";
    }

    if (Model.Color == null)
    {
        Model.Color = "#2f90ad";
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

            
            #line 14 "..\..\Views\Shared\Spinners\_Spinner_10.cshtml"
Write(Html.Partial("~/Views/Shared/Spinners/_FontSpinners.cshtml"));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<div");

WriteLiteral(" class=\"spinnerLote1 iconLote1-spinnerLote1-5\"");

WriteLiteral(" aria-hidden=\"true\"");

WriteAttribute("style", Tuple.Create(" style=\"", 401), Tuple.Create("\"", 457)
, Tuple.Create(Tuple.Create("", 409), Tuple.Create("font-size:", 409), true)
, Tuple.Create(Tuple.Create("", 419), Tuple.Create<System.Object, System.Int32>(Model.FontSize
, 419), false)
, Tuple.Create(Tuple.Create("", 436), Tuple.Create(";color:", 436), true)
, Tuple.Create(Tuple.Create("", 443), Tuple.Create<System.Object, System.Int32>(Model.Color
, 443), false)
);

WriteLiteral("></div>");

        }
    }
}
#pragma warning restore 1591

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
    
    #line 2 "..\..\Views\Shared\Spinners\_Spinner_6.cshtml"
    
    #line default
    #line hidden
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    
    using RazorGenerator.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/Spinners/_Spinner_6.cshtml")]
    public class _Views_Shared_Spinners__Spinner_6_cshtml : System.Web.Mvc.WebViewPage<ParametrosVistaParcialSpinner>
    {
        public _Views_Shared_Spinners__Spinner_6_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

            
            #line 4 "..\..\Views\Shared\Spinners\_Spinner_6.cshtml"
  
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

            
            #line 14 "..\..\Views\Shared\Spinners\_Spinner_6.cshtml"
Write(Html.Partial("~/Views/Shared/Spinners/_FontSpinners.cshtml"));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<div");

WriteLiteral(" class=\"spinnerLote1 spinnerLote1--steps iconLote1-spinnerLote1\"");

WriteLiteral(" aria-hidden=\"true\"");

WriteAttribute("style", Tuple.Create(" style=\"", 426), Tuple.Create("\"", 482)
, Tuple.Create(Tuple.Create("", 434), Tuple.Create("font-size:", 434), true)
, Tuple.Create(Tuple.Create("", 444), Tuple.Create<System.Object, System.Int32>(Model.FontSize
, 444), false)
, Tuple.Create(Tuple.Create("", 461), Tuple.Create(";color:", 461), true)
, Tuple.Create(Tuple.Create("", 468), Tuple.Create<System.Object, System.Int32>(Model.Color
, 468), false)
);

WriteLiteral("></div>");

        }
    }
}
#pragma warning restore 1591

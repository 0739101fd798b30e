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
    
    #line 2 "..\..\Views\Shared\Spinners\_Spinner_5.cshtml"
    
    #line default
    #line hidden
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    
    using RazorGenerator.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/Spinners/_Spinner_5.cshtml")]
    public class _Views_Shared_Spinners__Spinner_5_cshtml : System.Web.Mvc.WebViewPage<ParametrosVistaParcialSpinner>
    {
        public _Views_Shared_Spinners__Spinner_5_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

            
            #line 4 "..\..\Views\Shared\Spinners\_Spinner_5.cshtml"
  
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
WriteLiteral("\r\n\r\n<i");

WriteLiteral(" class=\"fas fa-circle-notch fa-spin\"");

WriteAttribute("style", Tuple.Create(" style=\"", 312), Tuple.Create("\"", 368)
, Tuple.Create(Tuple.Create("", 320), Tuple.Create("font-size:", 320), true)
, Tuple.Create(Tuple.Create("", 330), Tuple.Create<System.Object, System.Int32>(Model.FontSize
, 330), false)
, Tuple.Create(Tuple.Create("", 347), Tuple.Create(";color:", 347), true)
, Tuple.Create(Tuple.Create("", 354), Tuple.Create<System.Object, System.Int32>(Model.Color
, 354), false)
);

WriteLiteral("></i>");

        }
    }
}
#pragma warning restore 1591

namespace ASP
{
    using System;
    using System.Web;
    
    #line 1 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
    using System.Web.Helpers;
    
    #line default
    #line hidden
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    
    #line 2 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
    using GarneRen.WebUtils.Entidades;
    
    #line default
    #line hidden
    using GarneRen.WebUtils;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_WebUtilsGraficoTortaEnlazado.cshtml")]
    public class _Views_Shared__WebUtilsGraficoTortaEnlazado_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialWebUtilsGraficoTortaEnlazado>
    {
        public _Views_Shared__WebUtilsGraficoTortaEnlazado_cshtml()
        {
        }
        public override void Execute()
        {
    // El controlador toma la conexión, el stored procedure y sus parámetros de la sesión, por el ID: la conexión no va a la página
    Session["WebUtilsGraficoTortaEnlazado_" + Model.ID] = Model;
WriteLiteral("\r\n");

WriteLiteral("\r\n\r\n<script>\r\n\r\n     $(document).ready(function () {\r\n\r\n");

            
            #line 11 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
            
            #line default
            #line hidden
            
            #line 11 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
             if (Model.ConsultarAlCargar)
             {
            
            #line default
            #line hidden
WriteLiteral("                ");

            
            #line 13 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
                 
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n                    BuscarResultadosGraficoTortaEnlazado");

            
            #line 15 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
                                              Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("();\r\n\r\n                ");

            
            #line 17 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
            
            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 20 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n     });\r\n\r\n    function BuscarResultadosGraficoTortaEnlazado");

            
            #line 25 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
                                Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("() {\r\n\r\n        divCargandoResultadoGraficoTortaEnlazado");

            
            #line 27 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
                                    Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'block\';\r\n        divResultadoGraficoTortaEnlazado");

            
            #line 28 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
                               Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n\r\n");

            
            #line 30 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
             if (Model.StoredProcedure != null)
             {
            
            #line default
            #line hidden
WriteLiteral("                ");

            
            #line 32 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
                 
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n                    var Parametros = {};\r\n\r\n                    Parametros.NombreStoredProcedure = \'");

            
            #line 36 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
                                                  Write(Model.StoredProcedure.Nombre);

            
            #line default
            #line hidden
WriteLiteral("';\r\n                    Parametros.MensajeSinResultados = \'");

            
            #line 38 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
                                                     Write(Model.MensajeSinResultados);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                    Parametros.Titulo = \'");

            
            #line 39 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
                                 Write(Model.Titulo);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                    Parametros.Ancho = \'");

            
            #line 40 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
                                 Write(Model.Ancho);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                    Parametros.Alto = \'");

            
            #line 41 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
                                Write(Model.Alto);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                    Parametros.MostrarSinCantidad = ");

            
            #line 42 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
                                               Write(Model.MostrarSinCantidad.ToString().ToLower());

            
            #line default
            #line hidden
WriteLiteral(";\r\n                    Parametros.ID = \'");

            
            #line 43 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
                               Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n\r\n                    Parametros.Parametros = [];\r\n");

            
            #line 46 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
                     foreach (WebUtilsParametroStoredProcedure Parametro in Model.StoredProcedure.Parametros)
                     {
            
            #line default
            #line hidden
WriteLiteral("                            ");

            
            #line 48 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
                             
            
            #line default
            #line hidden
WriteLiteral("\r\n                                var ParametroStored = {};\r\n                                ParametroStored.Nombre = \'");

            
            #line 50 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
                                                     Write(Parametro.Nombre);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                                ParametroStored.Valor = \'");

            
            #line 51 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
                                                  Write(Parametro.Valor);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                                Parametros.Parametros.push(ParametroStored);\r\n " +
"                           ");

            
            #line 53 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
            
            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 54 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
                     }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n                    NavegarAjax(\'/WebUtilsGraficoTortaEnlazado/SeleccionarSto" +
"redProcedure\', JSON.stringify(Parametros), function (Resultado) {\r\n\r\n          " +
"              divResultadoGraficoTortaEnlazado");

            
            #line 59 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
                                               Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".innerHTML = \'\';\r\n                        $(\'#divResultadoGraficoTortaEnlazado");

            
            #line 60 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
                                              Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("\').html(Resultado);\r\n\r\n                        divCargandoResultadoGraficoTortaEnl" +
"azado");

            
            #line 62 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
                                                Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n                        divResultadoGraficoTortaEnlazado");

            
            #line 63 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
                                               Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'block\';\r\n\r\n                    }, \'application/json; charset=utf-8\'" +
", null, \'html\', \'POST\');\r\n\r\n                ");

            
            #line 65 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
                 
            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 66 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n    }\r\n\r\n</script>\r\n\r\n\r\n<div");

WriteAttribute("id", Tuple.Create(" id=\"", 2798), Tuple.Create("\"", 2854)
, Tuple.Create(Tuple.Create("", 2803), Tuple.Create("divCargandoResultadoGraficoTortaEnlazado"
, 2803), true)
, Tuple.Create(Tuple.Create("", 2843), Tuple.Create<System.Object, System.Int32>(Model.ID
, 2843), false)
);

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n");

WriteLiteral("    ");

            
            #line 71 "..\..\Views\Shared\_WebUtilsGraficoTortaEnlazado.cshtml"
Write(Html.Partial("_MensajeCargando", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialMensajeCargando(){ Mensaje = "Cargando", TipoIcono = GarneRen.WebUtils.Entidades.Enums.TipoIconoCargandoEnum.IconoCargando2, Color = GarneRen.WebUtils.Entidades.Enums.ColorEnum.Azul }));

            
            #line default
            #line hidden
WriteLiteral("\r\n</div>\r\n\r\n<div");

WriteAttribute("id", Tuple.Create(" id=\"", 3076), Tuple.Create("\"", 3124)
, Tuple.Create(Tuple.Create("", 3081), Tuple.Create("divResultadoGraficoTortaEnlazado"
, 3081), true)
, Tuple.Create(Tuple.Create("", 3113), Tuple.Create<System.Object, System.Int32>(Model.ID
, 3113), false)
);

WriteLiteral(">\r\n\r\n</div>\r\n\r\n");

        }
    }
}
#pragma warning restore 1591

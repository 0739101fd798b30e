#pragma warning disable 1591

namespace ASP
{
    #line 1 "..\..\Views\Shared\_Lista_Agregar.cshtml"
    using GarneRen.WebUtils.Entidades.Enums;
    
    #line default
    #line hidden
    
    #line 2 "..\..\Views\Shared\_Lista_Agregar.cshtml"
    using GarneRen.WebUtils.Utils;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Views\Shared\_Lista_Agregar.cshtml"
    
    #line default
    #line hidden
    using System;
    using System.IO;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_Lista_Agregar.cshtml")]
    public class _Views_Shared__Lista_Agregar_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialLista>
    {
        public _Views_Shared__Lista_Agregar_cshtml()
        {
        }

        public override void Execute()
        {
WriteLiteral("\r\n");

WriteLiteral("\r\n");

 
	    var atributos = WebUtilsListaUtils.ObtenerPropiedadesListaAtributo(Model.Objetos);


WriteLiteral("\r\n\r\n<script>\r\n\r\n    function WebUtilsListaConfirmarAgregar_");

            
            #line 15 "..\..\Views\Shared\_Lista_Agregar.cshtml"
                                        Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("() {\r\n\r\n");

            
            #line 17 "..\..\Views\Shared\_Lista_Agregar.cshtml"
   
	    string ocultarCargando = "false";

        if (Model.IdVentana != null && Model.IdVentana.Trim() != "")
        {
WriteLiteral("                ");

WriteLiteral("\r\n                    WebUtilsCerrarVentana(null, false);\r\n                ");

WriteLiteral("\r\n");

            
            #line 23 "..\..\Views\Shared\_Lista_Agregar.cshtml"

		    ocultarCargando = "true";
        }
        else
        {
WriteLiteral("                ");

WriteLiteral("\r\n                    WebUtilsCerrarVentana();\r\n                ");

WriteLiteral("                \r\n");

            
            #line 29 "..\..\Views\Shared\_Lista_Agregar.cshtml"
        }

WriteLiteral("\r\n\r\n        \r\n        WebUtilsMostrarVentanaCargando(null,");

            
            #line 32 "..\..\Views\Shared\_Lista_Agregar.cshtml"
                                      Write(ocultarCargando);

            
            #line default
            #line hidden
WriteLiteral(");\r\n\r\n        var Elemento = {};\r\n\r\n");

            
            #line 35 "..\..\Views\Shared\_Lista_Agregar.cshtml"
        
	    foreach (var a in atributos)
	    {
	        string id = "txtWebUtilsLista_" + Model.ID + "_Agregar_" + Html.Raw(a.InformacionPropiedad.Nombre);

		    if (a.ListaAtributo.AgregarPredeterminado && !a.ListaAtributo.EsAutonumerico)
		    {




WriteLiteral("                    ");

WriteLiteral("\r\n                        Elemento.");

            
            #line 46 "..\..\Views\Shared\_Lista_Agregar.cshtml"
                        Write(Html.Raw(a.InformacionPropiedad.Nombre));

            
            #line default
            #line hidden
WriteLiteral(" = ObtenerValorCampo_");

            
            #line 46 "..\..\Views\Shared\_Lista_Agregar.cshtml"
                                                                 Write(Html.Raw(id));

            
            #line default
            #line hidden
WriteLiteral("();\r\n                    ");

WriteLiteral("\r\n");

            
            #line 47 "..\..\Views\Shared\_Lista_Agregar.cshtml"
                    if (a.InformacionPropiedad.Tipo == typeof(DateTime) ||  a.InformacionPropiedad.Tipo == typeof(DateTime?)) 
                    {

WriteLiteral("                        ");

WriteLiteral("\r\n                            if (Elemento.");

            
            #line 49 "..\..\Views\Shared\_Lista_Agregar.cshtml"
                                    Write(Html.Raw(a.InformacionPropiedad.Nombre));

            
            #line default
            #line hidden
WriteLiteral(".trim() != \'\' && !Elemento.");

            
            #line 49 "..\..\Views\Shared\_Lista_Agregar.cshtml"
                                                                                                Write(Html.Raw(a.InformacionPropiedad.Nombre));

            
            #line default
            #line hidden
WriteLiteral(".includes(\' \')) {                                \r\n                                Elemento.");

            
            #line 50 "..\..\Views\Shared\_Lista_Agregar.cshtml"
                                    Write(Html.Raw(a.InformacionPropiedad.Nombre));

            
            #line default
            #line hidden
WriteLiteral(" += \' 00:00:00\';                                \r\n                            }\r\n\r\n                            Elemento.");

            
            #line 53 "..\..\Views\Shared\_Lista_Agregar.cshtml"
                                Write(Html.Raw(a.InformacionPropiedad.Nombre));

            
            #line default
            #line hidden
WriteLiteral(" = FormatearFechaCompleta(Elemento.");

            
            #line 53 "..\..\Views\Shared\_Lista_Agregar.cshtml"
                                                                    Write(Html.Raw(a.InformacionPropiedad.Nombre));

            
            #line default
            #line hidden
WriteLiteral(");\r\n\r\n\r\n\r\n                        ");

WriteLiteral("\r\n");

            
            #line 61 "..\..\Views\Shared\_Lista_Agregar.cshtml"
                    }
		    }
	    }
	    
	    
	    if (Model.ValoresPredeterminadosAgregar != null)
	    {
		    var propiedadesPredeterminadas = GarneRen.General.ObjetoUtils.ObtenerPropiedades(Model.ValoresPredeterminadosAgregar);

		    foreach (var p in propiedadesPredeterminadas)
		    {
		        var valor = GarneRen.General.ObjetoUtils.ObtenerValorPropiedad(p.Nombre, Model.ValoresPredeterminadosAgregar);

		        if (valor != null && valor.Trim() != "")
		        {
		            if (p.Tipo == typeof(string) || p.Tipo == typeof(DateTime) || p.Tipo == typeof(DateTime?))
		            {
		                valor = "'" + HttpUtility.JavaScriptStringEncode(valor) + "'";
		            }





WriteLiteral("                        ");

WriteLiteral("\r\n                            Elemento.");

            
            #line 89 "..\..\Views\Shared\_Lista_Agregar.cshtml"
                        Write(Html.Raw(p.Nombre));

            
            #line default
            #line hidden
WriteLiteral(" = ");

            
            #line 89 "..\..\Views\Shared\_Lista_Agregar.cshtml"
                                            Write(Html.Raw(valor));

            
            #line default
            #line hidden
WriteLiteral(";\r\n                        ");

WriteLiteral("\r\n");

            
            #line 90 "..\..\Views\Shared\_Lista_Agregar.cshtml"
                        if (p.Tipo == typeof(DateTime) ||  p.Tipo == typeof(DateTime?)) 
                        {

WriteLiteral("                            ");

WriteLiteral("\r\n                                if (Elemento.");

            
            #line 92 "..\..\Views\Shared\_Lista_Agregar.cshtml"
                                        Write(Html.Raw(p.Nombre));

            
            #line default
            #line hidden
WriteLiteral(".trim() != \'\' && !Elemento.");

            
            #line 92 "..\..\Views\Shared\_Lista_Agregar.cshtml"
                                                                                    Write(Html.Raw(p.Nombre));

            
            #line default
            #line hidden
WriteLiteral(".includes(\' \')) {\r\n                                    Elemento.");

            
            #line 93 "..\..\Views\Shared\_Lista_Agregar.cshtml"
                                        Write(Html.Raw(p.Nombre));

            
            #line default
            #line hidden
WriteLiteral(" += \' 0:00:00\';\r\n                                }\r\n\r\n                                Elemento.");

            
            #line 96 "..\..\Views\Shared\_Lista_Agregar.cshtml"
                                    Write(Html.Raw(p.Nombre));

            
            #line default
            #line hidden
WriteLiteral(" = FormatearFechaCompleta(Elemento.");

            
            #line 96 "..\..\Views\Shared\_Lista_Agregar.cshtml"
                                                                  Write(Html.Raw(p.Nombre));

            
            #line default
            #line hidden
WriteLiteral(");\r\n\r\n                            ");

WriteLiteral("\r\n");

            
            #line 98 "..\..\Views\Shared\_Lista_Agregar.cshtml"
                        }
                    }
		    }
	    }

WriteLiteral("\r\n\r\n        var UrlAgregar = \'/WebUtilsLista/AgregarObjetoBaseDatos\';\r\n        var P" +
"arametros = {};\r\n\r\n");

            
            #line 107 "..\..\Views\Shared\_Lista_Agregar.cshtml"
        if (Model.ControladorAccionAgregar != null && Model.ControladorAccionAgregar.Trim() != "")
        {

WriteLiteral("                ");

WriteLiteral("\r\n                    UrlAgregar = \'");

            
            #line 109 "..\..\Views\Shared\_Lista_Agregar.cshtml"
                            Write(Model.ControladorAccionAgregar);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                    Parametros = Elemento;\r\n                ");

WriteLiteral("\r\n");

            
            #line 111 "..\..\Views\Shared\_Lista_Agregar.cshtml"
        }
        else
        {
WriteLiteral("                ");

WriteLiteral("\r\n                    Parametros.ListaID = \'");

            
            #line 114 "..\..\Views\Shared\_Lista_Agregar.cshtml"
                                     Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                    Parametros.JsonObjeto = JSON.stringify(Elemento);\r\n        " +
"        ");

WriteLiteral("\r\n");

            
            #line 116 "..\..\Views\Shared\_Lista_Agregar.cshtml"
        }

WriteLiteral("\r\n\r\n        NavegarAjax(UrlAgregar, JSON.stringify(Parametros), function () {\r\n\r\n     " +
"       WebUtilsCerrarVentana();\r\n\r\n            WebUtilsListaRecargarActual");

            
            #line 122 "..\..\Views\Shared\_Lista_Agregar.cshtml"
                                     Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("();\r\n\r\n        }, \'application/json; charset=utf-8\');\r\n    }\r\n\r\n</script>\r\n\r\n\r\n<" +
"div");

WriteAttribute("id", Tuple.Create(" id=\"", 5205), Tuple.Create("\"", 5255)
, Tuple.Create(Tuple.Create("", 5210), Tuple.Create("divVentanaWebUtilsAgregarElemento_", 5210), true)
            
            #line 128 "..\..\Views\Shared\_Lista_Agregar.cshtml"
, Tuple.Create(Tuple.Create("", 5244), Tuple.Create<System.Object, System.Int32>(Model.ID, 5244), false)
            
            #line default
            #line hidden
);

WriteAttribute("title", Tuple.Create(" title=\"", 5256), Tuple.Create("\"", 5300)
, Tuple.Create(Tuple.Create("", 5264), Tuple.Create("Agregar", 5264), true)
            
            #line 128 "..\..\Views\Shared\_Lista_Agregar.cshtml"
, Tuple.Create(Tuple.Create(" ", 5271), Tuple.Create<System.Object, System.Int32>(Model.NombreIdentificador, 5272), false)
            
            #line default
            #line hidden
);

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n\r\n");

            
            #line 130 "..\..\Views\Shared\_Lista_Agregar.cshtml"
    foreach (var a in atributos)
    {
        
        if (a.ListaAtributo.AgregarPredeterminado && !a.ListaAtributo.EsAutonumerico) 
        {

            var nombreColumna = a.InformacionPropiedad.Nombre;
            string idCampo = "txtWebUtilsLista_" + Model.ID + "_Agregar_" + Html.Raw(a.InformacionPropiedad.Nombre);
            string mostrarCampo = "block";

            bool obligatorio = false;

            Type tipo = a.InformacionPropiedad.Tipo;
            WebUtilsTipoCampoEnum tipoCampo = WebUtilsTipoCampoEnum.Texto;

            if (a.ListaAtributo.NombreColumna != null)
            {
                nombreColumna = a.ListaAtributo.NombreColumna;
            }

            if (tipo == typeof(bool) || 
                tipo == typeof(int)  || 
                ((a.ListaAtributo.EsIdentificador) && (!a.ListaAtributo.EsAutonumerico)))
            {
                obligatorio = true;
            }

            if (tipo == typeof(int) || tipo == typeof(Nullable<int>))
            {
                tipoCampo = WebUtilsTipoCampoEnum.Numero;
            }
            else if (tipo == typeof(bool) || tipo == typeof(Nullable<bool>))
            {
                tipoCampo = WebUtilsTipoCampoEnum.Bool;
            }





WriteLiteral("                <div");

WriteAttribute("style", Tuple.Create(" style=\"", 6968), Tuple.Create("\"", 7013)
, Tuple.Create(Tuple.Create("", 6976), Tuple.Create("margin-bottom:15px;display:", 6976), true)
, Tuple.Create(Tuple.Create("", 7003), Tuple.Create<System.Object, System.Int32>(mostrarCampo, 7003), false)
);

WriteLiteral(">\r\n");

WriteLiteral("                    ");

            
            #line 175 "..\..\Views\Shared\_Lista_Agregar.cshtml"
               Write(Html.Partial(WebUtilsVistasParciales.Campo(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialCampo()
                    {
                        ID = idCampo,
                        Nombre = nombreColumna,
                        Tipo = tipoCampo,
                        Obligatorio = obligatorio
                    }
                ));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </div>\r\n");

            
            #line 182 "..\..\Views\Shared\_Lista_Agregar.cshtml"
        }
	}

WriteLiteral("\r\n\r\n</div>\r\n\r\n");

        }
    }
}
#pragma warning restore 1591

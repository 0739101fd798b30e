namespace ASP
{
    using GarneRen.General;
    using GarneRen.General.Entidades.Atributos.WebUtils;
    using GarneRen.General.Entidades.Enums;
    using GarneRen.General.Entidades.Enums.WebUtils;
    using GarneRen.General.Entidades.Objeto;
    using GarneRen.General.Sesion;
    using GarneRen.WebUtils.Entidades.Enums;
    using GarneRen.WebUtils.Entidades.Parametros;
    using GarneRen.WebUtils.Entidades.Parametros.Lista;
    using GarneRen.WebUtils.Models;
    using GarneRen.WebUtils.Utils;
    using Google.Authenticator;
    using Microsoft.AspNet.SignalR;
    using Microsoft.AspNet.SignalR.Hubs;
    using Dapper;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlTypes;
    using System.IO;
    using System.Linq;
    using System.Net.Http;
    using System.Net.Security;
    using System.Security.Cryptography;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Http;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.WebPages;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_Lista_Modificar.cshtml")]
    public class _Views_Shared__Lista_Modificar_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.Lista.ParametrosVistaParcialListaModificar>
    {
        public _Views_Shared__Lista_Modificar_cshtml()
        {
        }

        public override void Execute()
        {





WriteLiteral("\r\n\r\n");


WriteLiteral("\r\n");


                
                #line 26 "..\..\Views\Shared\_Lista_Modificar.cshtml"
 
    Object Elemento = Model.Objeto;
    string ListaID = Model.ListaID;
    List<InformacionPropiedad_WebUtilsListaAtributo> Propiedades = GarneRen.WebUtils.Utils.WebUtilsListaUtils.ObtenerPropiedadesListaAtributo(new List<object>() { Model.Objeto });
    int CantidadAtributos = Propiedades.Count();

                
                #line default
                #line hidden
WriteLiteral("\r\n\r\n\r\n<script>\r\n\r\n    function WebUtilsListaConfirmarModificar_");


                                                Write(Model.ListaID);

            
            #line default
            #line hidden
WriteLiteral("() {\r\n\r\n");


            
            #line 39 "..\..\Views\Shared\_Lista_Modificar.cshtml"
 string ParametroNitida="false";
            if (Model.IdVentana != null && Model.IdVentana.Trim() != "")
            {
                ParametroNitida = "true"; 

            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n                    WebUtilsCerrarVentana(null, false);\r\n                ");

WriteLiteral("\r\n");


            
            #line 43 "..\..\Views\Shared\_Lista_Modificar.cshtml"
            }
            else
            {
                

            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n                    WebUtilsCerrarVentana();\r\n                ");

WriteLiteral("\r\n");


            
            #line 47 "..\..\Views\Shared\_Lista_Modificar.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n        WebUtilsMostrarVentanaCargando(null,");


                                    Write(ParametroNitida);

            
            #line default
            #line hidden
WriteLiteral(");\r\n\r\n        var Elemento = {};\r\n\r\n");


            
            #line 54 "..\..\Views\Shared\_Lista_Modificar.cshtml"
         foreach (InformacionPropiedad_WebUtilsListaAtributo Propiedad in Propiedades )
        {
            string IdInput = "txtWebUtilsLista_" + Model.ListaID + "_Modificar_" + Html.Raw(Propiedad.InformacionPropiedad.Nombre);

            
            
            #line default
            #line hidden
            
            #line 57 "..\..\Views\Shared\_Lista_Modificar.cshtml"
              
                if (Propiedad.ListaAtributo.ModificarPredeterminado)
                {
                

            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n                        Elemento.");


                            Write(Html.Raw(Propiedad.InformacionPropiedad.Nombre));

            
            #line default
            #line hidden
WriteLiteral(" = ObtenerValorCampo_");


                                                                        Write(Html.Raw(IdInput));

            
            #line default
            #line hidden
WriteLiteral("();\r\n                    ");

WriteLiteral("\r\n");


            
            #line 61 "..\..\Views\Shared\_Lista_Modificar.cshtml"
                    
                }
                else
                {
                    string ValorPropiedad = ObjetoUtils.ObtenerValorPropiedad(Propiedad.InformacionPropiedad.Nombre, Model.Objeto);
                    
                    if(ValorPropiedad != null)
                    {

                        if (Propiedad.InformacionPropiedad.Tipo == typeof(int))
                        {

            
            #line default
            #line hidden
WriteLiteral("                            ");

WriteLiteral("\r\n                                Elemento.");


                                    Write(Html.Raw(Propiedad.InformacionPropiedad.Nombre));

            
            #line default
            #line hidden
WriteLiteral(" = ");


                                                                                       Write(ValorPropiedad);

            
            #line default
            #line hidden
WriteLiteral(";\r\n                            ");

WriteLiteral("\r\n");


            
            #line 69 "..\..\Views\Shared\_Lista_Modificar.cshtml"
                        }
                        else
                        {

            
            #line default
            #line hidden
WriteLiteral("                            ");

WriteLiteral("\r\n                                Elemento.");


                                    Write(Html.Raw(Propiedad.InformacionPropiedad.Nombre));

            
            #line default
            #line hidden
WriteLiteral(" = \'");


                                                                                      Write(Html.Raw(HttpUtility.JavaScriptStringEncode(ValorPropiedad)));

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                            ");

WriteLiteral("\r\n");


            
            #line 73 "..\..\Views\Shared\_Lista_Modificar.cshtml"
                        }


                    }
                }


                    if(Propiedad.InformacionPropiedad.Tipo == typeof(DateTime) || Propiedad.InformacionPropiedad.Tipo == typeof(DateTime?))
                    {

            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n                        if (Elemento.");


                            Write(Html.Raw(Propiedad.InformacionPropiedad.Nombre));

            
            #line default
            #line hidden
WriteLiteral(" && !Elemento.");


                                                                   Write(Html.Raw(Propiedad.InformacionPropiedad.Nombre));

            
            #line default
            #line hidden
WriteLiteral(".includes(\' \')) {\r\n                            Elemento.");


                                Write(Html.Raw(Propiedad.InformacionPropiedad.Nombre));

            
            #line default
            #line hidden
WriteLiteral(" += \' 00:00:00\';\r\n                        }\r\n\r\n                        Elemento.");


                            Write(Html.Raw(Propiedad.InformacionPropiedad.Nombre));

            
            #line default
            #line hidden
WriteLiteral(" = FormatearFechaCompleta(Elemento.");


                                                                                   Write(Html.Raw(Propiedad.InformacionPropiedad.Nombre));

            
            #line default
            #line hidden
WriteLiteral(");\r\n\r\n                        ");

WriteLiteral("\r\n\r\n\r\n                    ");

WriteLiteral("\r\n");


            
            #line 86 "..\..\Views\Shared\_Lista_Modificar.cshtml"

                    }
        }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n        var UrlModificar = \'/WebUtilsLista/ModificarObjetoBaseDatos\';\r\n        var Parametros = {};\r\n");


            
            #line 93 "..\..\Views\Shared\_Lista_Modificar.cshtml"
         if (Model.ControladorAccionModificar != null && Model.ControladorAccionModificar.Trim() != "")
            {
                
            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n                    UrlModificar = \'");


                              Write(Model.ControladorAccionModificar);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                    Parametros = Elemento;\r\n                ");

WriteLiteral("\r\n");


            
            #line 97 "..\..\Views\Shared\_Lista_Modificar.cshtml"
            }
            else
            {
                
            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n                    Parametros.ListaID = \'");


                                    Write(Model.ListaID);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                    Parametros.JsonObjeto = JSON.stringify(Elemento);\r\n                ");

WriteLiteral("\r\n");


            
            #line 101 "..\..\Views\Shared\_Lista_Modificar.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n        NavegarAjax(UrlModificar, JSON.stringify(Parametros), function () {\r\n\r\n            WebUtilsCerrarVentana();\r\n\r\n            WebUtilsListaRecargarActual");


                                    Write(Model.ListaID);

            
            #line default
            #line hidden
WriteLiteral("();\r\n\r\n        }, \'application/json; charset=utf-8\');\r\n\r\n\r\n    }\r\n\r\n\r\n\r\n</script>\r\n\r\n\r\n\r\n\r\n");


            
            #line 119 "..\..\Views\Shared\_Lista_Modificar.cshtml"
 foreach (InformacionPropiedad_WebUtilsListaAtributo Propiedad in Propiedades)
{

    if(Propiedad.ListaAtributo.ModificarPredeterminado)
    {
        string Nombre = Propiedad.InformacionPropiedad.Nombre;
        string Id = "txtWebUtilsLista_" + Model.ListaID + "_Modificar_" + Html.Raw(Propiedad.InformacionPropiedad.Nombre);
        string Display = "block";
        Type Tipo = Propiedad.InformacionPropiedad.Tipo;
        string ValorDefecto = ObjetoUtils.ObtenerValorPropiedad(Propiedad.InformacionPropiedad.Nombre, Model.Objeto);
        WebUtilsTipoCampoEnum TipoCampo = WebUtilsTipoCampoEnum.Texto;
        if(Propiedad.ListaAtributo.NombreColumna != null)
        {
            Nombre = Propiedad.ListaAtributo.NombreColumna;
        }
        if (Propiedad.ListaAtributo.EsIdentificador)
        {
            Display = "none";
        }
        if (Propiedad.ListaAtributo.TipoDato == WebUtilsTipoDatosListaEnum.FechaCompleta)
        {
            TipoCampo = WebUtilsTipoCampoEnum.Fecha;
        }
        if (Tipo == typeof(int) || Tipo == typeof(int?))
        {
            TipoCampo = WebUtilsTipoCampoEnum.Numero;
        }
        else if (Tipo == typeof(bool) || Tipo == typeof(bool?))
        {
            TipoCampo = WebUtilsTipoCampoEnum.Bool;
        }

            
            #line default
            #line hidden
WriteLiteral("            <div");

WriteAttribute("style", System.Tuple.Create(" style=\"", 7304), System.Tuple.Create("\"", 7349)
, System.Tuple.Create(System.Tuple.Create("", 7312), System.Tuple.Create<System.Object, System.Int32>("margin-bottom:15px;display:", 7312)
, true)
, System.Tuple.Create(System.Tuple.Create("", 7339), System.Tuple.Create<System.Object, System.Int32>(Display
, 7339)
, false)
);

WriteLiteral(">\r\n");

WriteLiteral("                ");


                
                #line 151 "..\..\Views\Shared\_Lista_Modificar.cshtml"
           Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Campo(), new ParametrosVistaParcialCampo() { ID = Id, Nombre = Nombre, Valor = ValorDefecto, Tipo = TipoCampo }));

            
            #line default
            #line hidden
WriteLiteral("\r\n            </div>\r\n");


            
            #line 167 "..\..\Views\Shared\_Lista_Modificar.cshtml"
    }

}

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n\r\n");

        }
    }
}
#pragma warning restore 1591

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
    using System.Web.Routing;
    using System.Web.WebPages;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_Lista_InformacionElemento.cshtml")]
    public class _Views_Shared__Lista_InformacionElemento_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialLista_InformacionElemento>
    {
        public _Views_Shared__Lista_InformacionElemento_cshtml()
        {
        }

        public override void Execute()
        {
WriteLiteral("\r\n");


WriteLiteral("\r\n");

        List<InformacionPropiedad_WebUtilsListaAtributo> Propiedades = GarneRen.WebUtils.Utils.WebUtilsListaUtils.ObtenerPropiedadesListaAtributo(new List<object>() { Model.Objeto });
        List<InformacionPropiedad> Informacion = ObjetoUtils.ObtenerPropiedades(Model.Objeto);

WriteLiteral("\r\n\r\n\r\n\r\n<table");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n");


            
            #line 53 "..\..\Views\Shared\_Lista_InformacionElemento.cshtml"
     foreach (InformacionPropiedad Propiedad in Informacion)
    {

        if (Propiedad.Tipo.Name != "WebUtilsListaDatosFila")
        {

            
            #line default
            #line hidden
WriteLiteral("                <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n                    <td");

WriteAttribute("class", System.Tuple.Create(" class=\"", 1057), System.Tuple.Create("\"", 1120)
, System.Tuple.Create(System.Tuple.Create("", 1065), System.Tuple.Create<System.Object, System.Int32>("WebUtilsListaNombreInformacionElemento_", 1065)
, true)
, System.Tuple.Create(System.Tuple.Create("", 1104), System.Tuple.Create<System.Object, System.Int32>(Model.ListaID
, 1104)
, false)
);

WriteLiteral(">\r\n");


                
                #line 58 "..\..\Views\Shared\_Lista_InformacionElemento.cshtml"
                 WebUtilsListaAtributo Atributo = Propiedades.Where(P => P.InformacionPropiedad.Nombre == Propiedad.Nombre).Select(P => P.ListaAtributo).FirstOrDefault();
                if (Atributo != null && Atributo.NombreColumna != null)
                {
                    
                    
                    #line default
                    #line hidden
                    
                    #line 61 "..\..\Views\Shared\_Lista_InformacionElemento.cshtml"
               Write(Atributo.NombreColumna);

                    
                    #line default
                    #line hidden
                    
                    #line 62 "..\..\Views\Shared\_Lista_InformacionElemento.cshtml"
                                           
                }
                else
                {
                    
                    
                    #line default
                    #line hidden
                    
                    #line 65 "..\..\Views\Shared\_Lista_InformacionElemento.cshtml"
               Write(Propiedad.Nombre);

                    
                    #line default
                    #line hidden
                    
                    #line 66 "..\..\Views\Shared\_Lista_InformacionElemento.cshtml"
                                     
                }

                

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </td>\r\n\r\n                    <td");

WriteAttribute("class", System.Tuple.Create(" class=\"", 1800), System.Tuple.Create("\"", 1862)
, System.Tuple.Create(System.Tuple.Create("", 1808), System.Tuple.Create<System.Object, System.Int32>("WebUtilsListaValorInformacionElemento_", 1808)
, true)
, System.Tuple.Create(System.Tuple.Create("", 1846), System.Tuple.Create<System.Object, System.Int32>(Model.ListaID
, 1846)
, false)
);

WriteLiteral(">\r\n");


                
                #line 71 "..\..\Views\Shared\_Lista_InformacionElemento.cshtml"
                 string Valor = ObjetoUtils.ObtenerValorPropiedad(Propiedad.Nombre, Model.Objeto); 

                    if(Valor != null && Valor.Trim().ToUpper() == "TRUE")
                    {
                    
                    
                    #line default
                    #line hidden
WriteLiteral("Si");

                    
                    #line 74 "..\..\Views\Shared\_Lista_InformacionElemento.cshtml"
                    }
                    else if(Valor != null && Valor.Trim().ToUpper() == "FALSE")
                    {
                    
                    
                    #line default
                    #line hidden
WriteLiteral("No");

                    
                    #line 76 "..\..\Views\Shared\_Lista_InformacionElemento.cshtml"
                    }
                    else
                    {
                    
                    
                    #line default
                    #line hidden
                    
                    #line 78 "..\..\Views\Shared\_Lista_InformacionElemento.cshtml"
               Write(Valor);

                    
                    #line default
                    #line hidden
                    
                    #line 78 "..\..\Views\Shared\_Lista_InformacionElemento.cshtml"
                              
                    }
                

            
            #line default
            #line hidden
WriteLiteral("\r\n                        \r\n                    </td>\r\n                </tr>\r\n");


            
            #line 84 "..\..\Views\Shared\_Lista_InformacionElemento.cshtml"
        }

    }

            
            #line default
            #line hidden
WriteLiteral("\r\n</table>\r\n\r\n    \r\n\r\n\r\n\r\n");

        }
    }
}
#pragma warning restore 1591

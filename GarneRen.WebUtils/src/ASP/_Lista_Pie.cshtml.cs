#pragma warning disable 1591

namespace ASP
{
    #line 2 "..\..\Vistas\Shared\_Lista_Pie.cshtml"
    using System;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Vistas\Shared\_Lista_Pie.cshtml"
    
    #line default
    #line hidden
    using System.Data.SqlClient;
    
    #line 5 "..\..\Vistas\Shared\_Lista_Pie.cshtml"
    using System.Dynamic;
    
    #line default
    #line hidden
    using System.IO;
    using System.IO.Compression;
    
    #line 1 "..\..\Vistas\Shared\_Lista_Pie.cshtml"
    
    #line default
    #line hidden
    using System.Linq.Expressions;
    using System.Management;
    
    #line 9 "..\..\Vistas\Shared\_Lista_Pie.cshtml"
    using System.Net.Mail;
    
    #line default
    #line hidden
    using System.Security.Claims;
    using System.Security.Cryptography;
    using System.Runtime.Caching;
    using System.Web;
    using System.Web.Configuration;
    using System.Web.Helpers;
    using System.Web.Http;
    using System.Web.Http.WebHost;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Security;
    using System.Web.Security.AntiXss;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.WebPages;
    
    #line 10 "..\..\Vistas\Shared\_Lista_Pie.cshtml"
    using GarneRen.General;
    
    #line default
    #line hidden
    
    #line 11 "..\..\Vistas\Shared\_Lista_Pie.cshtml"
    
    #line default
    #line hidden
    
    #line 12 "..\..\Vistas\Shared\_Lista_Pie.cshtml"
    using GarneRen.General.Entidades;
    
    #line default
    #line hidden
    
    #line 13 "..\..\Vistas\Shared\_Lista_Pie.cshtml"
    using GarneRen.General.Entidades.Atributos;
    
    #line default
    #line hidden
    
    #line 14 "..\..\Vistas\Shared\_Lista_Pie.cshtml"
    using GarneRen.General.Entidades.Atributos.WebUtils;
    
    #line default
    #line hidden
    
    #line 15 "..\..\Vistas\Shared\_Lista_Pie.cshtml"
    using GarneRen.General.Entidades.Objeto;
    
    #line default
    #line hidden
    
    #line 16 "..\..\Vistas\Shared\_Lista_Pie.cshtml"
    using GarneRen.General.Sesion;
    
    #line default
    #line hidden
    
    #line 17 "..\..\Vistas\Shared\_Lista_Pie.cshtml"
    using GarneRen.WebUtils.Entidades;
    
    #line default
    #line hidden
    
    #line 18 "..\..\Vistas\Shared\_Lista_Pie.cshtml"
    using GarneRen.WebUtils.Entidades.Parametros;
    
    #line default
    #line hidden
    
    #line 21 "..\..\Vistas\Shared\_Lista_Pie.cshtml"
    using Microsoft.CSharp.RuntimeBinder;
    
    #line default
    #line hidden
    
    #line 19 "..\..\Vistas\Shared\_Lista_Pie.cshtml"
    using Newtonsoft.Json;
    
    #line default
    #line hidden
    
    #line 20 "..\..\Vistas\Shared\_Lista_Pie.cshtml"
    using Newtonsoft.Json.Linq;
    
    #line default
    #line hidden
    
    #line 6 "..\..\Vistas\Shared\_Lista_Pie.cshtml"
    using CallSite = System.Runtime.CompilerServices.CallSite;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_Lista_Pie.cshtml")]
    public class _Views_Shared__Lista_Pie_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialLista_Pie>
    {
        public _Views_Shared__Lista_Pie_cshtml()
        {
        }
        public override void Execute()
        {





WriteLiteral("\r\n");




WriteLiteral("\r\n");


      
        bool hayTotales = false;

        foreach(InformacionPropiedad inf in Model.Propiedades)
        {
            foreach(object att in inf.Atributos)
            {
                if(att is WebUtilsListaAtributo && ((WebUtilsListaAtributo)att).Totalizar)
                {
                    hayTotales = true;
                }
            }
        }

    

WriteLiteral("\r\n");


 if(hayTotales)
{

WriteLiteral("        <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n            <td");

WriteAttribute("class", Tuple.Create(" class=\"", 1098), Tuple.Create("\"", 1137)
, Tuple.Create(Tuple.Create("", 1106), Tuple.Create("WebUtilsListaColumna", 1106), true)
, Tuple.Create(Tuple.Create("", 1126), Tuple.Create<System.Object, System.Int32>(Model.ID, 1126), false)
);

WriteAttribute("colspan", Tuple.Create(" colspan=\"", 1138), Tuple.Create("\"", 1183)
, Tuple.Create(Tuple.Create("", 1148), Tuple.Create<System.Object, System.Int32>(Model.CantidadColumnasConBotones, 1148), false)
);

WriteLiteral(">\r\n                Totales\r\n            </td>\r\n        </tr>\r\n");

WriteLiteral("        <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n\r\n            <td");

WriteAttribute("class", Tuple.Create(" class=\"", 1298), Tuple.Create("\"", 1335)
, Tuple.Create(Tuple.Create("", 1306), Tuple.Create("WebUtilsListaCelda", 1306), true)
, Tuple.Create(Tuple.Create("", 1324), Tuple.Create<System.Object, System.Int32>(Model.ID, 1324), false)
);

WriteLiteral(" style=\"text-align:right;background-color:#f2f2f2;color:#678398;font-weight:bold\"");

WriteLiteral(">\r\n            </td>\r\n\r\n");


              if(Model.ParametrosLista.MostrarBotonEliminar)
            {

WriteLiteral("                    <td");

WriteAttribute("class", Tuple.Create(" class=\"", 1564), Tuple.Create("\"", 1601)
, Tuple.Create(Tuple.Create("", 1572), Tuple.Create("WebUtilsListaCelda", 1572), true)
, Tuple.Create(Tuple.Create("", 1590), Tuple.Create<System.Object, System.Int32>(Model.ID, 1590), false)
);

WriteLiteral(" style=\"text-align:right;background-color:#f2f2f2;color:#678398;font-weight:bold\"");

WriteLiteral(">\r\n                    </td>\r\n");


            }


              if (Model.HayFilaConError)
              {

WriteLiteral("                    <td");

WriteAttribute("class", Tuple.Create(" class=\"", 1820), Tuple.Create("\"", 1857)
, Tuple.Create(Tuple.Create("", 1828), Tuple.Create("WebUtilsListaCelda", 1828), true)
, Tuple.Create(Tuple.Create("", 1846), Tuple.Create<System.Object, System.Int32>(Model.ID, 1846), false)
);

WriteLiteral(" style=\"text-align:right;background-color:#f2f2f2;color:#678398;font-weight:bold\"");

WriteLiteral(">\r\n                    </td>\r\n");


              }






              if(Model.ParametrosLista.MostrarBotonModificar)
              {

WriteLiteral("                    <td");

WriteAttribute("class", Tuple.Create(" class=\"", 2098), Tuple.Create("\"", 2135)
, Tuple.Create(Tuple.Create("", 2106), Tuple.Create("WebUtilsListaCelda", 2106), true)
, Tuple.Create(Tuple.Create("", 2124), Tuple.Create<System.Object, System.Int32>(Model.ID, 2124), false)
);

WriteLiteral(" style=\"text-align:right;background-color:#f2f2f2;color:#678398;font-weight:bold\"");

WriteLiteral(">\r\n                    </td>\r\n");


              }


              if (Model.ParametrosLista.MostrarBotonDescargar)
              {

WriteLiteral("                    <td");

WriteAttribute("class", Tuple.Create(" class=\"", 2376), Tuple.Create("\"", 2413)
, Tuple.Create(Tuple.Create("", 2384), Tuple.Create("WebUtilsListaCelda", 2384), true)
, Tuple.Create(Tuple.Create("", 2402), Tuple.Create<System.Object, System.Int32>(Model.ID, 2402), false)
);

WriteLiteral(" style=\"text-align:right;background-color:#f2f2f2;color:#678398;font-weight:bold\"");

WriteLiteral(">\r\n                    </td>\r\n");


              }

WriteLiteral("\r\n\r\n");


              foreach(ParametrosVistaParcialBoton pvpb in Model.ParametrosLista.BotonesFila)
              {

WriteLiteral("                    <td");

WriteAttribute("class", Tuple.Create(" class=\"", 2719), Tuple.Create("\"", 2756)
, Tuple.Create(Tuple.Create("", 2727), Tuple.Create("WebUtilsListaCelda", 2727), true)
, Tuple.Create(Tuple.Create("", 2745), Tuple.Create<System.Object, System.Int32>(Model.ID, 2745), false)
);

WriteLiteral(" style=\"text-align:right;background-color:#f2f2f2;color:#678398;font-weight:bold\"");

WriteLiteral(">\r\n                    </td>\r\n");


              }

WriteLiteral("\r\n\r\n");

 foreach (InformacionPropiedad inf in Model.Propiedades)
{
                
    WebUtilsListaAtributo atributoWebUtilsLista = null;
            
    foreach (object atr in inf.Atributos)
	{
			if (atr is WebUtilsListaAtributo)
			{
                atributoWebUtilsLista = (WebUtilsListaAtributo)atr;
			}
	}

    if (atributoWebUtilsLista != null && atributoWebUtilsLista.MostrarEnLista)
    {

WriteLiteral("                        <td");

WriteAttribute("class", Tuple.Create(" class=\"", 3535), Tuple.Create("\"", 3572)
, Tuple.Create(Tuple.Create("", 3543), Tuple.Create("WebUtilsListaCelda", 3543), true)
, Tuple.Create(Tuple.Create("", 3561), Tuple.Create<System.Object, System.Int32>(Model.ID, 3561), false)
);

WriteLiteral(" style=\"text-align:right;background-color:#f2f2f2;color:#678398;font-weight:bold\"");

WriteLiteral(">\r\n\r\n");

 foreach (object att in inf.Atributos)
{
	if (att is WebUtilsListaAtributo)
	{
        if (atributoWebUtilsLista.Totalizar)
        {
            double suma = 0;

            foreach(object obj in Model.ParametrosLista.Objetos)
            {
                try
                {
                    suma = suma + double.Parse(ObjetoUtils.ObtenerValorPropiedad(inf.Nombre, obj));
                }
                catch (Exception)
                {

                }
            }

WriteLiteral("                                            <div");

WriteAttribute("onmouseover", Tuple.Create(" onmouseover=\"", 4816), Tuple.Create("\"", 4893)
, Tuple.Create(Tuple.Create("", 4830), Tuple.Create("WebUtilsMostrarToolTipCursor(\'", 4830), true)
, Tuple.Create(Tuple.Create("", 4860), Tuple.Create<System.Object, System.Int32>(atributoWebUtilsLista.NombreColumna, 4860), false)
, Tuple.Create(Tuple.Create("", 4890), Tuple.Create("\');", 4890), true)
);

WriteLiteral(" onmouseout=\"WebUtilsOcultarToolTipCursor();\"");

WriteLiteral(">\r\n");

WriteLiteral("                                                ");

Write(suma);

WriteLiteral("\r\n                                            </div>\r\n");


        }
    }
}

WriteLiteral("\r\n\r\n                        </td>\r\n");

    }
}

WriteLiteral("\r\n\r\n\r\n        </tr>\r\n");

} 

WriteLiteral("\r\n\r\n<tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n    <td");

WriteAttribute("class", Tuple.Create(" class=\"", 5363), Tuple.Create("\"", 5400)
, Tuple.Create(Tuple.Create("", 5371), Tuple.Create("WebUtilsListaCelda", 5371), true)
, Tuple.Create(Tuple.Create("", 5389), Tuple.Create<System.Object, System.Int32>(Model.ID, 5389), false)
);

WriteAttribute("colspan", Tuple.Create(" colspan=\"", 5401), Tuple.Create("\"", 5446)
, Tuple.Create(Tuple.Create("", 5411), Tuple.Create<System.Object, System.Int32>(Model.CantidadColumnasConBotones, 5411), false)
);

WriteLiteral(">\r\n        <table");

WriteLiteral(" style=\"margin:0px\"");

WriteLiteral(">\r\n            <tr>\r\n                <td>\r\n                    <i");

WriteLiteral(" class=\"fas fa-info-circle\"");

WriteLiteral(" style=\"color:#b2b2b2;font-size:20px\"");

WriteLiteral("></i>\r\n                </td>\r\n                <td");

WriteLiteral(" style=\"padding-left:8px\"");

WriteLiteral(">\r\n");

int cantidadRegistros = 0;

    if(Model.ParametrosLista.Enlace == null)
    {
        cantidadRegistros = Model.ParametrosLista.Objetos.Count;
    }
    else 
    {
        cantidadRegistros = Model.ParametrosLista.CantidadRegistros;
    }

WriteLiteral("\r\n                    Cantidad de ");

Write(Model.ParametrosLista.NombreIdentificadorPlural);

WriteLiteral(": <span");

WriteAttribute("id", Tuple.Create(" id=\"", 6233), Tuple.Create("\"", 6283)
, Tuple.Create(Tuple.Create("", 6238), Tuple.Create("spanWebUtilsListaCantidadRegistros", 6238), true)
, Tuple.Create(Tuple.Create("", 6272), Tuple.Create<System.Object, System.Int32>(Model.ID, 6272), false)
);

WriteLiteral(" style=\"color:#0094ff\"");

WriteLiteral(">");

Write(cantidadRegistros);

WriteLiteral("</span>\r\n                </td>\r\n            </tr>\r\n        </table>\r\n    </td>\r\n</tr>");

        }
    }
}
#pragma warning restore 1591

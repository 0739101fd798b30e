#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Dynamic;
    using System.Data.SqlClient;
    using System.Data.SqlTypes;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_Lista_Filas_Personalizadas.cshtml")]
    public class _Views_Shared__Lista_Filas_Personalizadas_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialLista_Filas>
    {
        public _Views_Shared__Lista_Filas_Personalizadas_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

WriteLiteral("\r\n\r\n\r\n");

            
            #line 1 "..\..\Views\Shared\_Lista_Filas_Personalizadas.cshtml"
  
    var cantidadColumnasConBotones= GarneRen.WebUtils.Utils.WebUtilsListaUtils.ObtenerCantidadColumnasConBotones(Model.ParametrosLista);
    Model.ParametrosLista.Objetos = GarneRen.WebUtils.Utils.WebUtilsListaUtils.LimpiarListaObjetos(Model.ParametrosLista.Objetos);


#line default
#line hidden
WriteLiteral("\r\n\r\n");

            
            #line 8 "..\..\Views\Shared\_Lista_Filas_Personalizadas.cshtml"
 if (Model.SqlInjection)
{

#line default
#line hidden
WriteLiteral("        <div");

WriteLiteral(" style=\"width:100%;padding:10px;\"");

WriteLiteral(">\r\n            Se ha producido un error en la busqueda\r\n        </div>\r\n");

            
            #line 12 "..\..\Views\Shared\_Lista_Filas_Personalizadas.cshtml"
}

#line default
#line hidden
WriteLiteral("\r\n\r\n");

            
            #line 15 "..\..\Views\Shared\_Lista_Filas_Personalizadas.cshtml"
if (Model.BusquedaAplicada)
{

#line default
#line hidden
WriteLiteral("        <tr>\r\n            <td");

WriteAttribute("colspan", Tuple.Create(" colspan=\"", 1078), Tuple.Create("\"", 1117)
, Tuple.Create(Tuple.Create("", 1088), Tuple.Create<System.Object, System.Int32>(cantidadColumnasConBotones
, 1088), false)
);

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 18 "..\..\Views\Shared\_Lista_Filas_Personalizadas.cshtml"
           Write(Html.Partial("_Lista_Filas_EncabezadoBusqueda", Model));

#line default
#line hidden
WriteLiteral("\r\n            </td>\r\n        </tr>\r\n");

            
            #line 21 "..\..\Views\Shared\_Lista_Filas_Personalizadas.cshtml"
}

#line default
#line hidden
WriteLiteral("\r\n\r\n\r\n\r\n\r\n\r\n");

            
            #line 50 "..\..\Views\Shared\_Lista_Filas_Personalizadas.cshtml"
 

    Session["WebUtilsLista_" + Model.ID + "_Filas"] = Model;

    double cantidadPaginas = 0;
    int paginaActual = 0;
    int grupoPaginaActual = 0;
    int grupoDePaginasTopeSuperior = 1;
    bool mostrarPaginas = true;

    if(Model.ParametrosLista.Enlace != null)
    {
        if(Model.ParametrosLista.CantidadRegistros == 0)
        {
            mostrarPaginas = false;
        }
    }

    if (mostrarPaginas && !Model.SqlInjection)
    {
        Write(Html.Partial(Model.ParametrosLista.VistaParcialFilas, Model.ParametrosLista.Objetos));
    }

    if (Model.ParametrosLista.CantidadResultadosPorPagina != null)
    {
        if (Model.ParametrosLista.Enlace != null)
        {
            cantidadPaginas = GarneRen.General.PaginadorUtils.CantidadPaginas(Model.ParametrosLista.CantidadRegistrosBusqueda, Model.ParametrosLista.CantidadResultadosPorPagina.Value);
        }
        else
        {
            cantidadPaginas = GarneRen.General.PaginadorUtils.CantidadPaginas(Model.ParametrosLista.Objetos.Count, Model.ParametrosLista.CantidadResultadosPorPagina.Value);
        }


        if (cantidadPaginas > 1)
        {
            paginaActual = Model.ParametrosLista.PaginaActual.Value;
            grupoPaginaActual = GarneRen.General.PaginadorUtils.ObtenerGrupoPaginaCorrespondiente((int)paginaActual, 10);
            grupoDePaginasTopeSuperior = GarneRen.General.PaginadorUtils.CantidadGruposPaginas((int)Math.Ceiling(cantidadPaginas), 10);

            string displayGrupoPaginasAnterior = "inline-block";
            string displayGrupoPaginasSiguiente = "inline-block";

            if(grupoPaginaActual == 1)
            {
                displayGrupoPaginasAnterior = "none";
            }
            if( grupoPaginaActual == grupoDePaginasTopeSuperior)
            {
                displayGrupoPaginasSiguiente = "none";
            }

#line default
#line hidden
WriteLiteral("            <tr");

WriteAttribute("id", Tuple.Create(" id=\"", 3458), Tuple.Create("\"", 3514)
, Tuple.Create(Tuple.Create("", 3463), Tuple.Create("WebUtilsListaFilaPaginas", 3463), true)
, Tuple.Create(Tuple.Create("", 3487), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
, 3487), false)
);

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(" class=\"WebUtilsNoSeleccionable\"");

WriteLiteral(">\r\n                <td");

WriteAttribute("class", Tuple.Create(" class=\"", 3588), Tuple.Create("\"", 3625)
, Tuple.Create(Tuple.Create("", 3596), Tuple.Create("WebUtilsListaCelda", 3596), true)
, Tuple.Create(Tuple.Create("", 3614), Tuple.Create<System.Object, System.Int32>(Model.ID
, 3614), false)
);

WriteAttribute("colspan", Tuple.Create(" colspan=\"", 3626), Tuple.Create("\"", 3692)
, Tuple.Create(Tuple.Create("", 3636), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.CantidadResultadosPorPagina-1
, 3636), false)
);

WriteLiteral(">\r\n\r\n                    <input");

WriteAttribute("id", Tuple.Create(" id=\"", 3724), Tuple.Create("\"", 3769)
, Tuple.Create(Tuple.Create("", 3729), Tuple.Create("txtWebUtilsListaPaginaActual_", 3729), true)
, Tuple.Create(Tuple.Create("", 3758), Tuple.Create<System.Object, System.Int32>(Model.ID
, 3758), false)
);

WriteAttribute("value", Tuple.Create(" value=\"", 3770), Tuple.Create("\"", 3815)
, Tuple.Create(Tuple.Create("", 3778), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.PaginaActual
, 3778), false)
);

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" />\r\n                    <input");

WriteAttribute("id", Tuple.Create(" id=\"", 3861), Tuple.Create("\"", 3912)
, Tuple.Create(Tuple.Create("", 3866), Tuple.Create("txtWebUtilsListaGrupoPaginasActual_", 3866), true)
, Tuple.Create(Tuple.Create("", 3901), Tuple.Create<System.Object, System.Int32>(Model.ID
, 3901), false)
);

WriteAttribute("value", Tuple.Create(" value=\"", 3913), Tuple.Create("\"", 3942)
, Tuple.Create(Tuple.Create("", 3921), Tuple.Create<System.Object, System.Int32>(grupoPaginaActual
, 3921), false)
);

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" />\r\n\r\n                    <input");

WriteAttribute("id", Tuple.Create(" id=\"", 3990), Tuple.Create("\"", 4043)
, Tuple.Create(Tuple.Create("", 3995), Tuple.Create("txtWebUtilsListaCantidadGruposPagina_", 3995), true)
, Tuple.Create(Tuple.Create("", 4032), Tuple.Create<System.Object, System.Int32>(Model.ID
, 4032), false)
);

WriteAttribute("value", Tuple.Create(" value=\"", 4044), Tuple.Create("\"", 4076)
, Tuple.Create(Tuple.Create("", 4052), Tuple.Create<System.Object, System.Int32>(grupoDePaginasTopeSuperior
, 4052), false)
);

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" />\r\n                    <input");

WriteAttribute("id", Tuple.Create(" id=\"", 4122), Tuple.Create("\"", 4178)
, Tuple.Create(Tuple.Create("", 4127), Tuple.Create("txtWebUtilsListaCantidadCantidadPaginas_", 4127), true)
, Tuple.Create(Tuple.Create("", 4167), Tuple.Create<System.Object, System.Int32>(Model.ID
, 4167), false)
);

WriteAttribute("value", Tuple.Create(" value=\"", 4179), Tuple.Create("\"", 4205)
, Tuple.Create(Tuple.Create("", 4187), Tuple.Create<System.Object, System.Int32>(cantidadPaginas
, 4187), false)
);

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" />\r\n\r\n                    \r\n                    <table>\r\n                        <tr>\r\n                            <td>\r\n                                <div");

WriteLiteral(" style=\"display:inline-block;font-family:\'roboto\';color:#3371a3;font-size:16px;margin-right" +
":15px\"");

WriteLiteral(">\r\n                                    Paginas\r\n                                </div>\r\n                            </td>\r\n                            <td>\r\n                                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 4668), Tuple.Create("\"", 4723)
, Tuple.Create(Tuple.Create("", 4673), Tuple.Create("divGrupoPaginasAnterior", 4673), true)
, Tuple.Create(Tuple.Create("", 4696), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
, 4696), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 4724), Tuple.Create("\"", 4771)
, Tuple.Create(Tuple.Create("", 4732), Tuple.Create("display:", 4732), true)
, Tuple.Create(Tuple.Create("", 4740), Tuple.Create<System.Object, System.Int32>(displayGrupoPaginasAnterior
, 4740), false)
, Tuple.Create(Tuple.Create("", 4770), Tuple.Create(";", 4770), true)
);

WriteLiteral(">\r\n                                    ");

WriteLiteral("\r\n");

WriteLiteral("                                    ");

            
            #line 166 "..\..\Views\Shared\_Lista_Filas_Personalizadas.cshtml"
                               Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
                                                {
                                                    ID = "WebUtilsListaGrupoPaginasAnterior"+ Model.ParametrosLista.ID,
                                                    hvrClass = "",
                                                    DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                                    {
                                                        IconoFontAwesome = "fas fa-chevron-circle-left",
                                                        FontSize = "35px",
                                                        Color = "#3371a3"
                                                    },
                                                    TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono,
                                                    OnClick = $"WebUtilsListaCambiarGrupoPaginas{Model.ParametrosLista.ID}(parseInt(txtWebUtilsListaGrupoPaginasActual_{Model.ID}.value) - 1);",

                                                }
                                               ));

#line default
#line hidden
WriteLiteral("\r\n                                </div>\r\n                            </td>\r\n                            <td>\r\n                                <div");

WriteLiteral(" style=\"display:inline-block;padding-left:10px\"");

WriteLiteral(">\r\n\r\n\r\n\r\n");

            
            #line 186 "..\..\Views\Shared\_Lista_Filas_Personalizadas.cshtml"
                                 
                                    List<int> paginasGrupo = GarneRen.General.PaginadorUtils.ObtenerPaginasGrupo(grupoPaginaActual, (int)cantidadPaginas, 10);

                                    for (int contadorPagina = 0; contadorPagina < 10; contadorPagina++)
                                    {
                                        int pagina = 0;

                                        if (paginasGrupo.Count >= contadorPagina + 1)
                                        {
                                            pagina = paginasGrupo[contadorPagina];
                                        }

                                        string hexadecimalCirculo = "#adadad";
                                        bool seleccionado = false;
                                        string onClick = "";
                                        string displayPagina = "inline-block";

                                        if (Model.ParametrosLista.Enlace != null)
                                        {
                                            if(pagina == Model.ParametrosLista.PaginaActual)
                                            {
                                                hexadecimalCirculo = "#3371a3";
                                                seleccionado = true;
                                            }
                                          
                                            onClick = $"WebUtilsListaPaginaActual{Model.ParametrosLista.ID} = this.parentElement.className.replace('Pagina','');WebUtilsListaCargarStore{Model.ParametrosLista.ID}(this.parentElement.className.replace('Pagina',''))";
                                        }
                                        else
                                        {
                                            if (pagina == 1)
                                            {
                                                hexadecimalCirculo = "#3371a3";
                                                seleccionado = true;
                                            }

                                            onClick = $"WebUtilsListaCambiarPagina{Model.ParametrosLista.ID}(this.parentElement.className.replace('Pagina', ''),{contadorPagina})";
                                        }


                                        string fontsizeContenidoCirculo = "20px";

                                        if (pagina >= 100)
                                        {
                                            fontsizeContenidoCirculo = "15px";
                                        }
                                        if (pagina >= 1000)
                                        {
                                            fontsizeContenidoCirculo = "10px";
                                        }

                                        if (pagina == 0)
                                        {
                                            displayPagina = "none";
                                        }

#line default
#line hidden
WriteLiteral("                                            <div");

WriteAttribute("class", Tuple.Create(" class=\"", 9771), Tuple.Create("\"", 9794)
, Tuple.Create(Tuple.Create("", 9779), Tuple.Create("Pagina", 9779), true)
, Tuple.Create(Tuple.Create("", 9785), Tuple.Create<System.Object, System.Int32>(pagina
, 9785), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 9795), Tuple.Create("\"", 9847)
, Tuple.Create(Tuple.Create("", 9803), Tuple.Create("display:", 9803), true)
, Tuple.Create(Tuple.Create("", 9811), Tuple.Create<System.Object, System.Int32>(displayPagina
, 9811), false)
, Tuple.Create(Tuple.Create("", 9827), Tuple.Create(";padding-right:10px;", 9827), true)
);

WriteLiteral(">\r\n");

WriteLiteral("                                                ");

            
            #line 245 "..\..\Views\Shared\_Lista_Filas_Personalizadas.cshtml"
                                           Write(Html.Partial("_Circulo", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialCirculo()
                                                                                {
                                                                                    ID = "WebUtilsListaBotonPagina_" + contadorPagina + "_" + Model.ParametrosLista.ID,
                                                                                    Texto = pagina.ToString(),
                                                                                    ColorHexadecimalCirculo = hexadecimalCirculo,
                                                                                    FontSizeCirculoPx = "35px",
                                                                                    FontSizeContenidoPx = fontsizeContenidoCirculo,
                                                                                    Seleccionado = seleccionado,
                                                                                    OnClick = onClick
                                                                           }));

#line default
#line hidden
WriteLiteral("\r\n                                            </div>\r\n");

            
            #line 257 "..\..\Views\Shared\_Lista_Filas_Personalizadas.cshtml"
                                    }

#line default
#line hidden
WriteLiteral("\r\n\r\n                                   \r\n                                </div>\r\n                            </td>\r\n                            <td>\r\n                                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 10555), Tuple.Create("\"", 10611)
, Tuple.Create(Tuple.Create("", 10560), Tuple.Create("divGrupoPaginasSiguiente", 10560), true)
, Tuple.Create(Tuple.Create("", 10584), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
, 10584), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 10612), Tuple.Create("\"", 10660)
, Tuple.Create(Tuple.Create("", 10620), Tuple.Create("display:", 10620), true)
, Tuple.Create(Tuple.Create("", 10628), Tuple.Create<System.Object, System.Int32>(displayGrupoPaginasSiguiente
, 10628), false)
, Tuple.Create(Tuple.Create("", 10659), Tuple.Create(";", 10659), true)
);

WriteLiteral(">\r\n                                    ");

WriteLiteral("\r\n");

WriteLiteral("                                    ");

            
            #line 274 "..\..\Views\Shared\_Lista_Filas_Personalizadas.cshtml"
                               Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
                                                {
                                                    ID = "WebUtilsListaGrupoPaginasSiguiente"+ Model.ParametrosLista.ID,
                                                    hvrClass = "",
                                                    DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                                    {
                                                        IconoFontAwesome = "fas fa-chevron-circle-right",
                                                        FontSize = "35px",
                                                        Color = "#3371a3"
                                                    },
                                                    TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono,
                                                    OnClick = $"WebUtilsListaCambiarGrupoPaginas{Model.ParametrosLista.ID}(parseInt(txtWebUtilsListaGrupoPaginasActual_{Model.ID}.value) + 1);",

                                                }
                                               ));

#line default
#line hidden
WriteLiteral("\r\n                                </div>\r\n                            </td>\r\n                        </" +
"tr>\r\n                    </table>\r\n\r\n                    \r\n\r\n                " +
"    \r\n\r\n                    \r\n\r\n                </td>\r\n\r\n            </tr>" +
"\r\n");

            
            #line 299 "..\..\Views\Shared\_Lista_Filas_Personalizadas.cshtml"
    }
}

#line default
#line hidden
WriteLiteral("\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n");

            
            #line 316 "..\..\Views\Shared\_Lista_Filas_Personalizadas.cshtml"
     
    string displayPie = "block";
    string solidBottomStylePie = "solid";

    if (!Model.ParametrosLista.MostrarPie)
    {
        displayPie = "none";
        solidBottomStylePie = "none";
    }

#line default
#line hidden
WriteLiteral("\r\n<tr");

WriteLiteral(" style=\"width:100%;\"");

WriteLiteral(">\r\n    <td");

WriteAttribute("class", Tuple.Create(" class=\"", 12260), Tuple.Create("\"", 12297)
, Tuple.Create(Tuple.Create("", 12268), Tuple.Create("WebUtilsListaCelda", 12268), true)
, Tuple.Create(Tuple.Create("", 12286), Tuple.Create<System.Object, System.Int32>(Model.ID
, 12286), false)
);

WriteAttribute("colspan", Tuple.Create(" colspan=\"", 12298), Tuple.Create("\"", 12337)
, Tuple.Create(Tuple.Create("", 12308), Tuple.Create<System.Object, System.Int32>(cantidadColumnasConBotones
, 12308), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 12338), Tuple.Create("\"", 12384)
, Tuple.Create(Tuple.Create("", 12346), Tuple.Create("border-bottom-style:", 12346), true)
, Tuple.Create(Tuple.Create("", 12366), Tuple.Create<System.Object, System.Int32>(solidBottomStylePie
, 12366), false)
);

WriteLiteral(">\r\n\r\n        <div");

WriteAttribute("style", Tuple.Create(" style=\"", 12402), Tuple.Create("\"", 12431)
, Tuple.Create(Tuple.Create("", 12410), Tuple.Create("display:", 12410), true)
, Tuple.Create(Tuple.Create("", 12418), Tuple.Create<System.Object, System.Int32>(displayPie
, 12418), false)
);

WriteLiteral(">\r\n\r\n            <table");

WriteLiteral(" style=\"margin:0px\"");

WriteLiteral(">\r\n                <tr>\r\n                    <td>\r\n                        <i");

WriteLiteral(" class=\"fas fa-info-circle\"");

WriteLiteral(" style=\"color:#b2b2b2;font-size:20px\"");

WriteLiteral("></i>\r\n                    </td>\r\n                    <td");

WriteLiteral(" style=\"padding-left:8px\"");

WriteLiteral(">\r\n\r\n");

            
            #line 339 "..\..\Views\Shared\_Lista_Filas_Personalizadas.cshtml"
                         
                            int cantidadRegistros = 0;

                            if (Model.ParametrosLista.Enlace == null)
                            {
                                cantidadRegistros = Model.ParametrosLista.Objetos.Count();

                            }
                            else
                            {
                                cantidadRegistros = Model.ParametrosLista.CantidadRegistros;

                            }

#line default
#line hidden
WriteLiteral("\r\n\r\n                        Cantidad de ");

            
            #line 352 "..\..\Views\Shared\_Lista_Filas_Personalizadas.cshtml"
                               Write(Model.ParametrosLista.NombreIdentificadorPlural);

#line default
#line hidden
WriteLiteral(": <span");

WriteAttribute("id", Tuple.Create(" id=\"", 13325), Tuple.Create("\"", 13375)
, Tuple.Create(Tuple.Create("", 13330), Tuple.Create("spanWebUtilsListaCantidadRegistros", 13330), true)
, Tuple.Create(Tuple.Create("", 13364), Tuple.Create<System.Object, System.Int32>(Model.ID
, 13364), false)
);

WriteLiteral(" style=\"color:#0094ff\"");

WriteLiteral(">");

            
            #line 352 "..\..\Views\Shared\_Lista_Filas_Personalizadas.cshtml"
                                                                                                                                                                          Write(cantidadRegistros);

#line default
#line hidden
WriteLiteral("</span>\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n  " +
"                  <td>\r\n                        <i");

WriteLiteral(" class=\"fas fa-info-circle\"");

WriteLiteral(" style=\"color:#b2b2b2;font-size:20px\"");

WriteLiteral("></i>\r\n                    </td>\r\n                    <td");

WriteLiteral(" style=\"padding-left:8px\"");

WriteLiteral(">\r\n                        Cantidad de paginas: <span");

WriteAttribute("id", Tuple.Create(" id=\"", 13751), Tuple.Create("\"", 13801)
, Tuple.Create(Tuple.Create("", 13756), Tuple.Create("spanWebUtilsListaCantidadRegistros", 13756), true)
, Tuple.Create(Tuple.Create("", 13790), Tuple.Create<System.Object, System.Int32>(Model.ID
, 13790), false)
);

WriteLiteral(" style=\"color:#0094ff\"");

WriteLiteral(">");

            
            #line 356 "..\..\Views\Shared\_Lista_Filas_Personalizadas.cshtml"
                                                                                                                                                                          Write(cantidadPaginas);

#line default
#line hidden
WriteLiteral("</span>\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n\r" +
"\n        </div>\r\n        \r\n\r\n        <input");

WriteAttribute("id", Tuple.Create(" id=\"", 13968), Tuple.Create("\"", 14017)
, Tuple.Create(Tuple.Create("", 13973), Tuple.Create("txtWebUtilsListaCantidadRegistros", 13973), true)
, Tuple.Create(Tuple.Create("", 14006), Tuple.Create<System.Object, System.Int32>(Model.ID
, 14006), false)
);

WriteLiteral(" type=\"hidden\"");

WriteAttribute("value", Tuple.Create(" value=\"", 14032), Tuple.Create("\"", 14060)
, Tuple.Create(Tuple.Create("", 14040), Tuple.Create<System.Object, System.Int32>(cantidadRegistros
, 14040), false)
);

WriteLiteral(" />\r\n        <input");

WriteAttribute("id", Tuple.Create(" id=\"", 14080), Tuple.Create("\"", 14141)
, Tuple.Create(Tuple.Create("", 14085), Tuple.Create("txtWebUtilsListaCantidadRegistrosPaginaActual", 14085), true)
, Tuple.Create(Tuple.Create("", 14130), Tuple.Create<System.Object, System.Int32>(Model.ID
, 14130), false)
);

WriteLiteral(" type=\"hidden\"");

WriteAttribute("value", Tuple.Create(" value=\"", 14156), Tuple.Create("\"", 14202)
, Tuple.Create(Tuple.Create("", 14164), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.Objetos.Count
, 14164), false)
);

WriteLiteral(" />\r\n    </td>\r\n</tr>\r\n\r\n\r\n\r\n\r\n");
        }
    }
}
#pragma warning restore 1591

#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 3 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
    using GarneRen.WebUtils.Entidades.Lista;
    
    #line default
    #line hidden
    
    #line 2 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
    using GarneRen.WebUtils.Entidades.Parametros;
    
    #line default
    #line hidden
    
    #line 1 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
    using GarneRen.WebUtils.Utils;
    
    #line default
    #line hidden
    
    #line 4 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
    using GarneRen.WebUtils.Entidades.Enums;
    
    #line default
    #line hidden
    
    #line 5 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
    using GarneRen.WebUtils.Models;
    
    #line default
    #line hidden
    using System.Web.UI;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_Lista_Encabezado.cshtml")]
    public class _Views_Shared__Lista_Encabezado_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialLista_Encabezado>
    {
        public _Views_Shared__Lista_Encabezado_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

WriteLiteral("\r\n<script>\r\n\r\n    function ExpandirCamposBusqueda");

            
            #line 61 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
        Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("() {\r\n        divExpandirCamposBusqueda");

            
            #line 62 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n        divColapsarCamposBusqueda");

            
            #line 63 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                 Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'block\';\r\n        divBusquedaAgrupada");

            
            #line 64 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                             Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n        divBusquedaDividida");

            
            #line 65 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                              Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'block\';\r\n        WebUtilsListaFiltrosAgrupados");

            
            #line 66 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                           Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(" = false;\r\n    }\r\n\r\n    function ColapsarCamposBusqueda");

            
            #line 69 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                         Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("() {\r\n        divExpandirCamposBusqueda");

            
            #line 70 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'block\';\r\n        divColapsarCamposBusqueda");

            
            #line 71 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                 Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n        divBusquedaAgrupada");

            
            #line 72 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                             Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'block\';\r\n        divBusquedaDividida");

            
            #line 73 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                              Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n        WebUtilsListaFiltrosAgrupados");

            
            #line 74 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                           Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(" = true;\r\n    }\r\n\r\n</script>\r\n\r\n");

            
            #line 80 "..\..\Views\Shared\_Lista_Encabezado.cshtml"

   
    if (Model.ParametrosLista.Titulo == null || Model.ParametrosLista.Titulo.Trim() == "")
    {
        Model.ParametrosLista.Titulo = Model.ParametrosLista.NombreIdentificadorPlural;
    }


    
    #line default
    #line hidden
    
    #line 87 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
     
    string Style = "";
    if (Model.ParametrosLista.Botones.Count > 0 || Model.ParametrosLista.MostrarBotonAgregar || Model.ParametrosLista.MostrarBotonDescargarExcel)
    {
        int totalWidth = 0;
        int widthPorBoton = 50;
        totalWidth = Model.ParametrosLista.Botones.Count * widthPorBoton;
        if (Model.ParametrosLista.MostrarBotonAgregar)
        {
            totalWidth += widthPorBoton;
        }
        if (Model.ParametrosLista.MostrarBotonDescargarExcel)
        {
            totalWidth += widthPorBoton;
        }
        totalWidth += 80;

        Style = "width:" + totalWidth.ToString() + "px";
    }
    bool MostrarTitulos = true;
    if (!Model.ParametrosLista.MostrarTitulo
        && !Model.ParametrosLista.MostrarBotonDescargarExcel
        && !Model.ParametrosLista.MostrarBotonAgregar
        && !Model.ParametrosLista.MostrarBotonEliminarTodo
        && Model.ParametrosLista.Botones.Count == 0)
    {
        MostrarTitulos = false;
    }

    if (MostrarTitulos)
    {

    
    #line default
    #line hidden
WriteLiteral("        <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n            ");

WriteLiteral("\r\n            <td");

WriteAttribute("colspan", Tuple.Create(" colspan=\"", 2841), Tuple.Create("\"", 2886)
            
            #line 117 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, Tuple.Create(Tuple.Create("", 2851), Tuple.Create<System.Object, System.Int32>(Model.CantidadColumnasConBotones
            
            #line default
            #line hidden
, 2851), false)
);

WriteLiteral(" style=\"background-color:#ffffff\"");

WriteLiteral(">\r\n\r\n                <table");

WriteLiteral(" style=\"width:100%;margin:0px\"");

WriteLiteral(">\r\n                    <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n\r\n");

            
            #line 121 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                         if (Model.ParametrosLista.MostrarTitulo)
                        {

            
            #line default
            #line hidden
WriteLiteral("                                <td");

WriteAttribute("class", Tuple.Create(" class=\"", 3329), Tuple.Create("\"", 3367)
, Tuple.Create(Tuple.Create("", 3337), Tuple.Create("WebUtilsListaTitulo", 3337), true)
, Tuple.Create(Tuple.Create("", 3356), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line 123 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, 3356), false)
);

WriteLiteral(">\r\n");

WriteLiteral("                                    ");

            
            #line 124 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                               Write(Model.ParametrosLista.Titulo);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                </td>\r\n");

            
            #line 126 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                        }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n                        ");

WriteLiteral("\r\n                        <td");

WriteAttribute("style", Tuple.Create(" style=\"", 3704), Tuple.Create("\"", 3871)
, Tuple.Create(Tuple.Create("", 3712), Tuple.Create("text-align:", 3712), true)
, Tuple.Create(Tuple.Create(" ", 3723), Tuple.Create("right;", 3724), true)
, Tuple.Create(Tuple.Create(" ", 3730), Tuple.Create("padding:", 3731), true)
, Tuple.Create(Tuple.Create(" ", 3739), Tuple.Create("10px;", 3740), true)
, Tuple.Create(Tuple.Create(" ", 3745), Tuple.Create("padding-right:", 3746), true)
, Tuple.Create(Tuple.Create(" ", 3760), Tuple.Create("5px;", 3761), true)
, Tuple.Create(Tuple.Create(" ", 3765), Tuple.Create("border-bottom-style:", 3766), true)
, Tuple.Create(Tuple.Create(" ", 3786), Tuple.Create("solid;", 3787), true)
, Tuple.Create(Tuple.Create(" ", 3793), Tuple.Create("border-bottom-width:", 3794), true)
, Tuple.Create(Tuple.Create(" ", 3814), Tuple.Create("thin;", 3815), true)
, Tuple.Create(Tuple.Create(" ", 3820), Tuple.Create("border-bottom-color:", 3821), true)
, Tuple.Create(Tuple.Create(" ", 3841), Tuple.Create("#dcdcdc;", 3842), true)
, Tuple.Create(Tuple.Create(" ", 3850), Tuple.Create<System.Object, System.Int32>(Style
            
            #line 129 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, 3851), false)
);

WriteLiteral(">\r\n                            \r\n");

            
            #line 131 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                           
                            if (Model.ParametrosLista.DiseñoBotones == DiseñoListaBotonesEnum.IconosInternos)
                            {
                                if (Model.ParametrosLista.MostrarBotonAgregar)
                                {
                                    
                                    
            
            #line default
            #line hidden
            
            #line 136 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                 string OnClick = null;

                                    if(Model.ParametrosLista.FuncionAgregar != null && Model.ParametrosLista.FuncionAgregar.Trim() != "")
                                    {
                                        OnClick = Model.ParametrosLista.FuncionAgregar;

                                        if (!Model.ParametrosLista.FuncionAgregar.Contains("("))
                                        {
                                            Model.ParametrosLista.FuncionAgregar += "();";
                                            OnClick = Model.ParametrosLista.FuncionAgregar;
                                        }
                                    }
                                    else if(Model.ParametrosLista.VentanaPredeterminadaAgregar)
                                    {
                                        string EsVentanaHija = "false";
                                        string Script = "";
                                        if(Model.ParametrosLista.IdVentana != null && Model.ParametrosLista.IdVentana.Trim() != "")
                                        {
                                            EsVentanaHija = "true";
                                            Script = "WebUtilsCerrarVentana();";
                                        }

                                        OnClick = Script + "WebUtilsMostrarVentanaGeneral({div: 'divVentanaWebUtilsAgregarElemento_" + Model.ParametrosLista.ID + "', Ancho: 400, Alto: 550, EsVentanaHija: "+ EsVentanaHija + ", FuncionAceptar: function() { WebUtilsListaConfirmarAgregar_" + Model.ParametrosLista.ID + "();}  });";
                                    }
                                    

                                    
            
            #line default
            #line hidden
            
            #line 170 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                     
                                    if (OnClick != null)
                                    { 

            
            #line default
            #line hidden
WriteLiteral("                                            <div");

WriteLiteral(" style=\"display:inline-block;padding-left:8px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                                ");

            
            #line 173 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                           Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton()
                                            {
                                                TextoTooltip = "Agregar",
                                                OnClick = OnClick,
                                                DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                                {
                                                    BackgroundColor = "#1670aa",
                                                    FontSize = "20px",
                                                },
                                                DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                                {
                                                    IconoFontAwesome = "fas fa-plus",
                                                    Color = "#ffffff",
                                                    FontSize = "20px"
                                                },
                                                TipoBoton = ParametrosTipoBotonEnum.IconoCircular,
                                            }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                            </div>\r\n");

            
            #line 194 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                    }
                                }

                                if (Model.ParametrosLista.MostrarBotonDescargarExcel
                                    && Model.ParametrosLista.Objetos.Count > 0)
                                {
                                    
            
            #line default
            #line hidden
            
            #line 198 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                 string scriptExcel = "";
                                    if (Model.ParametrosLista.Enlace == null)
                                    {
                                        scriptExcel = "WebUtilsListaDescargarExcel" + Model.ID + "();";
                                    }
                                    else
                                    {
                                        scriptExcel = "WebUtilsListaDescargarExcelEnlazado" + Model.ID + "(false);";
                                    }


            
            #line default
            #line hidden
WriteLiteral("                                        <div");

WriteLiteral(" style=\"display:inline-block;padding-left:8px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                            ");

            
            #line 207 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                       Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton()
                                        {
                                            ID = "btnListaDescargarExcel" + Model.ID,
                                            TextoTooltip = "Descargar",
                                            BotonDescarga = true,
                                            DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                            {
                                                BackgroundColor = "#038525",
                                                FontSize = "20px",
                                            },
                                            OnClick = scriptExcel,
                                            DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                            {
                                                IconoFontAwesome = "fas fa-file-excel",
                                                Color = "#ffffff",
                                                FontSize = "20px"
                                            },
                                            TipoBoton = ParametrosTipoBotonEnum.IconoCircular,
                                        }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                        </div>\r\n");

            
            #line 227 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                }

                                if (Model.ParametrosLista.MostrarBotonEliminarTodo && Model.ParametrosLista.Objetos.Count > 0
                                    && Model.ParametrosLista.Enlace == null)
                                {
                                    string IDS = "[";
                                    
            
            #line default
            #line hidden
            
            #line 231 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                     foreach (object Objeto in Model.ParametrosLista.Objetos)
                                        {
                                            if (IDS != "[")
                                            {
                                                IDS += ",";
                                            }
                                            IDS += "'" + WebUtilsListaUtils.ObtenerID(Objeto) + "'";
                                        }
                                    
            
            #line default
            #line hidden
            
            #line 240 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                       
                                        IDS += "]";
                                    

            
            #line default
            #line hidden
WriteLiteral("                                        <div");

WriteLiteral(" style=\"display:inline-block;padding-left:10px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                            ");

            
            #line 243 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                       Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton()
                                        {
                                            ID = "btnListaEliminarTodo" + Model.ID,
                                            TextoTooltip = "Eliminar Todos",
                                            DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                            {
                                                BackgroundColor = "#870101",
                                                FontSize = "20px",
                                            },
                                            OnClick = "WebUtilsListaEliminar" + Model.ID + "(" + IDS + ");",
                                            DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                            {
                                                IconoFontAwesome = "fas fa-trash",
                                                Color = "#ffffff",
                                                FontSize = "20px"
                                            },
                                            TipoBoton = ParametrosTipoBotonEnum.IconoCircular,
                                        }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                            ");

WriteLiteral("\r\n                                        </div>\r\n");

            
            #line 261 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                }

                                
            
            #line default
            #line hidden
            
            #line 263 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                 foreach(ParametrosVistaParcialBoton Boton in Model.ParametrosLista.Botones)
                                { 

            
            #line default
            #line hidden
WriteLiteral("                                        <div");

WriteLiteral(" style=\"display:inline-block;padding-left:10px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                            ");

            
            #line 265 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                       Write(Html.Partial(WebUtilsVistasParciales.Boton(), Boton));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                        </div>\r\n");

            
            #line 267 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                }
                                
                            }
                            

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </td>\r\n                    </tr>\r\n                </table>\r\n\r\n\r\n\r\n            </td>\r\n        </tr>\r\n");

            
            #line 277 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
    }


    if (Model.ParametrosLista.Tabs != null && Model.ParametrosLista.Tabs.Count > 0)
    {

            
            #line default
            #line hidden
WriteLiteral("        <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n            <td");

WriteAttribute("colspan", Tuple.Create(" colspan=\"", 11167), Tuple.Create("\"", 11212)
            
            #line 282 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, Tuple.Create(Tuple.Create("", 11177), Tuple.Create<System.Object, System.Int32>(Model.CantidadColumnasConBotones
            
            #line default
            #line hidden
, 11177), false)
);

WriteLiteral(">\r\n\r\n");

            
            #line 284 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                
                ParametrosVistaParcialWebUtilsTabs ParametrosTabs = new ParametrosVistaParcialWebUtilsTabs();
                ParametrosTabs.ID = "TabsWebUtilsLista" + Model.ParametrosLista.ID;
                ParametrosTabs.TipoDiseñoTabs = TipoDiseñoTabEnum.Pestañas;
                foreach (WebUtilsListaTab Tab in Model.ParametrosLista.Tabs)
                {
                    if(Tab.ParametrosBusqueda != null && Tab.ParametrosBusqueda.Count > 0)
                    {
                        Tab.Tab.OnClick = "";
                        foreach(WebUtilsListaParametroBusqueda ParametroBusqueda in Tab.ParametrosBusqueda)
                        {
                            Tab.Tab.OnClick += "txtBusquedaLista" + Model.ParametrosLista.ID + "_" + ParametroBusqueda.NombrePropiedad + ".value = '" + ParametroBusqueda.Valor + "';";
                        }
                        Tab.Tab.OnClick += "WebUtilsListaBusqueda" + Model.ParametrosLista.ID + "();";
                    }
                    ParametrosTabs.Tabs.Add(Tab.Tab);
                }
                
            
            #line default
            #line hidden
            
            #line 299 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
           Write(Html.Partial(WebUtilsVistasParciales.WebUtilsTabs(), ParametrosTabs));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n            </td>\r\n        </tr>\r\n");

            
            #line 303 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
    }

    if (Model.ParametrosLista.DiseñoBotones == GarneRen.WebUtils.Entidades.Enums.DiseñoListaBotonesEnum.IconosInternos)
    {
        if (Model.ParametrosLista.Seleccionables())
        {

            
            #line default
            #line hidden
WriteLiteral("            <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n                <td");

WriteAttribute("colspan", Tuple.Create(" colspan=\"", 12700), Tuple.Create("\"", 12745)
            
            #line 312 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, Tuple.Create(Tuple.Create("", 12710), Tuple.Create<System.Object, System.Int32>(Model.CantidadColumnasConBotones
            
            #line default
            #line hidden
, 12710), false)
);

WriteLiteral(" style=\"border-bottom-style: solid; border-bottom-width: thin; border-bottom-color: #c1" +
"c1c1;background-color:#ffffff\"");

WriteLiteral(">\r\n\r\n                    <table");

WriteLiteral(" style=\"margin:0px;width:100%\"");

WriteLiteral(">\r\n                        <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n                            ");

WriteLiteral("\r\n                            <td");

WriteLiteral(" style=\"width: 75px; padding-left: 10px; padding-right: 10px; border-right-style: sol" +
"id; border-right-width: thin; border-right-color: #dcdcdc\"");

WriteLiteral(">\r\n");

            
            #line 338 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                if (Model.ParametrosLista.Seleccionables())
                                {
                                    if (Model.ParametrosLista.Enlace == null)
                                    {

            
            #line default
            #line hidden
WriteLiteral("                                            <div");

WriteLiteral(" style=\"display:inline-block;\"");

WriteLiteral(">\r\n");

WriteLiteral("                                                ");

            
            #line 341 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                           Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton()
                                                {
                                                    TextoTooltip = "Seleccionar todos",
                                                    DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                                    {
                                                        Color = "#0094ff",
                                                        IconoFontAwesome = "fas fa-check-square",
                                                        FontSize = "20px"
                                                    },
                                                    OnClick = "WebUtilsListaSeleccionarTodos" + Model.ParametrosLista.ID + "();",
                                                    TipoBoton = ParametrosTipoBotonEnum.Icono,
                                                }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                            </div>\r\n");

            
            #line 355 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                    }

            
            #line default
            #line hidden
WriteLiteral("                                        <div");

WriteLiteral(" style=\"display:inline-block;padding-left:5px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                            ");

            
            #line 356 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                       Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton()
                                        {
                                            TextoTooltip = "Deseleccionar todos",
                                            DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                            {
                                                Color = "#000000",
                                                IconoFontAwesome = "far fa-square",
                                                FontSize = "20px"
                                            },
                                            OnClick = "WebUtilsListaDeseleccionarTodos" + Model.ParametrosLista.ID + "();",
                                            TipoBoton = ParametrosTipoBotonEnum.Icono,
                                        }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                        </div>\r\n");

            
            #line 369 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                }

            
            #line default
            #line hidden
WriteLiteral("\r\n                            </td>\r\n                            ");

WriteLiteral("\r\n                            ");

WriteLiteral("\r\n                            <td>\r\n                                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 15025), Tuple.Create("\"", 15090)
, Tuple.Create(Tuple.Create("", 15030), Tuple.Create("divWebUtilsElementosSeleccionados", 15030), true)
            
            #line 373 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, Tuple.Create(Tuple.Create("", 15063), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
            
            #line default
            #line hidden
, 15063), false)
);

WriteLiteral(" style=\"visibility:hidden;color:#0182e0;text-align:center;padding:10px;display:inlin" +
"e-block\"");

WriteLiteral(">\r\n                                    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 15226), Tuple.Create("\"", 15299)
, Tuple.Create(Tuple.Create("", 15231), Tuple.Create("divWebUtilsCantidadElementosSeleccionados", 15231), true)
            
            #line 374 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, Tuple.Create(Tuple.Create("", 15272), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
            
            #line default
            #line hidden
, 15272), false)
);

WriteLiteral(" style=\"display:inline-block;font-family:\'roboto\'\"");

WriteLiteral(">\r\n\r\n                                    </div>\r\n\r\n                                    <div");

WriteLiteral(" style=\"display:inline-block;padding-left:5px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

            
            #line 379 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                   Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton()
                                    {
                                        OnClick = "WebUtilsListaMostrarSeleccionados" + Model.ParametrosLista.ID + "();",
                                        TipoBoton = ParametrosTipoBotonEnum.IconoCircular,
                                        TextoTooltip = "Ver Seleccionados",
                                        DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                        {
                                            BackgroundColor = "#8462a3",
                                            FontSize = "15px"
                                        },
                                        DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                        {
                                            IconoFontAwesome = "fas fa-eye",
                                            Color = "#ffffff",
                                            FontSize = "15px"
                                        },
                                    }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </div>\r\n\r\n");

            
            #line 397 "..\..\Views\Shared\_Lista_Encabezado.cshtml"

                                    string Script = "";
                                    if (Model.ParametrosLista.Enlace == null)
                                    {
                                        Script = "WebUtilsListaDescargarExcel" + Model.ID + "(true);";
                                    }
                                    else
                                    {
                                        Script = "WebUtilsListaDescargarExcelEnlazado" + Model.ID + "(true);";
                                    }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n                                    <div");

WriteLiteral(" style=\"display:inline-block;padding-left:5px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

            
            #line 410 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                   Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton()
                                    {
                                        OnClick = Script,
                                        BotonDescarga = true,
                                        TipoBoton = ParametrosTipoBotonEnum.IconoCircular,
                                        TextoTooltip = "Descargar Seleccionados",
                                        DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                        {
                                            BackgroundColor = "#038525",
                                            FontSize = "15px"
                                        },
                                        DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                        {
                                            IconoFontAwesome = "fas fa-file-excel",
                                            Color = "#ffffff",
                                            FontSize = "15px"
                                        },
                                    }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </div>\r\n\r\n");

            
            #line 429 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                    if (Model.ParametrosLista.MostrarBotonDescargar)
                                    {

            
            #line default
            #line hidden
WriteLiteral("                                            <div");

WriteLiteral(" style=\"display:inline-block;padding-left:5px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                                ");

            
            #line 431 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                           Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton()
                                            {
                                                ID = "BotonDescargarSeleccionadosObjetoLista_" + Model.ParametrosLista.ID,
                                                OnClick = "WebUtilsListaDescargarObjetos" + Model.ID + "(WebUtilsListaElementosSeleccionados_" + Model.ID + ");",
                                                BotonDescarga = true,
                                                TipoBoton = ParametrosTipoBotonEnum.IconoCircular,
                                                TextoTooltip = "Descargar Seleccionados",
                                                DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                                {
                                                    BackgroundColor = "#735880",
                                                    FontSize = "15px"
                                                },
                                                DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                                {
                                                    IconoFontAwesome = "fas fa-download",
                                                    Color = "#ffffff",
                                                    FontSize = "15px"
                                                },
                                            }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                            </div>\r\n");

            
            #line 448 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                    }
                                     if (Model.ParametrosLista.MostrarBotonEliminar)
                                    {
                                        
            
            #line default
            #line hidden
WriteLiteral("                                            <div");

WriteLiteral(" style=\"display:inline-block;padding-left:5px\"");

WriteLiteral(">\r\n                                                ");

WriteLiteral("\r\n");

WriteLiteral("                                                ");

            
            #line 450 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                           Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton()
                                            {
                                                OnClick = "WebUtilsListaEliminar" + Model.ID + "(WebUtilsListaElementosSeleccionados_" + Model.ID + ");",
                                                TipoBoton = ParametrosTipoBotonEnum.IconoCircular,
                                                TextoTooltip = "Eliminar Seleccionados",
                                                DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                                {
                                                    BackgroundColor = "#b31409",
                                                    FontSize = "15px"
                                                },
                                                DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                                {
                                                    IconoFontAwesome = "fas fa-trash",
                                                    Color = "#ffffff",
                                                    FontSize = "15px"
                                                },
                                            }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                            </div>\r\n");

            
            #line 464 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                    }
                                    foreach (ParametrosVistaParcialBoton Boton in Model.ParametrosLista.BotonesSeleccion)
                                    {
                                        Boton.OnClick = Boton.FuncionClick = Boton.FuncionClick + "(WebUtilsListaElementosSeleccionados_" + Model.ParametrosLista.ID + ");";
            
            #line default
            #line hidden
WriteLiteral("                                            <div");

WriteLiteral(" style=\"display:inline-block;padding-left:5px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                                ");

            
            #line 467 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                           Write(Html.Partial(WebUtilsVistasParciales.Boton(), Boton));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                            </div>\r\n");

            
            #line 469 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                    }
            
            #line default
            #line hidden
WriteLiteral("\r\n                                </div>\r\n                            </td>\r\n           " +
"             </tr>\r\n                    </table>\r\n\r\n\r\n\r\n                </td>\r\n           " +
" </tr>\r\n");

            
            #line 480 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
        }
    }

    if (Model.ParametrosLista.Navegacion)
    {
        WebUtilsListaGuardada ListaGuardada = null;
        if (Model.ParametrosLista.CargarUltimaNavegacion || (Model.ParametrosLista.ListaIDUltimaNavegacion != null && Model.ParametrosLista.ListaIDUltimaNavegacion.Trim() != ""))
        {
            List<WebUtilsListaGuardada> Listas = (List<WebUtilsListaGuardada>)Session[WebUtilsSession.ObtenerSessionListasGuardadas()];
            if (Model.ParametrosLista.ListaIDUltimaNavegacion != null)
            {
                ListaGuardada = Listas.Where(L => L.ID == Model.ParametrosLista.ListaIDUltimaNavegacion).FirstOrDefault();
            }
            else
            {
                ListaGuardada = Listas.Where(L => L.ID == Model.ParametrosLista.ID).FirstOrDefault();
            }
        }



            
            #line default
            #line hidden
WriteLiteral("        <tr");

WriteLiteral(" style=\"width: 100%; border-bottom-style: solid; border-bottom-width: thin; border-b" +
"ottom-color: #c1c1c1\"");

WriteLiteral(">\r\n            <td");

WriteAttribute("colspan", Tuple.Create(" colspan=\"", 21614), Tuple.Create("\"", 21659)
            
            #line 499 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, Tuple.Create(Tuple.Create("", 21624), Tuple.Create<System.Object, System.Int32>(Model.CantidadColumnasConBotones
            
            #line default
            #line hidden
, 21624), false)
);

WriteLiteral(" style=\"background-color:#ffffff\"");

WriteLiteral(">\r\n                <table>\r\n                    <tr>\r\n                        <td>\r\n " +
"                           <i");

WriteLiteral(" class=\"fas fa-folder\"");

WriteAttribute("style", Tuple.Create(" style=\"", 21829), Tuple.Create("\"", 21930)
            
            #line 505 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                , Tuple.Create(Tuple.Create("", 21837), Tuple.Create("margin-left:7px;font-size:35px;color:", 21837), true)
                
            #line default
            #line hidden
            
            #line 505 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                                               , Tuple.Create(Tuple.Create("", 21874), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ColorHexadecimalIconoNavegacion
                
            #line default
            #line hidden
, 21874), false)
);

WriteLiteral("></i>\r\n                        </td>\r\n                        <td");

WriteLiteral(" style=\"padding-left: 15px; padding-top: 5px;padding-bottom:5px\"");

WriteLiteral(">\r\n\r\n");

            
            #line 508 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                            
                            string css = "WebUtilsListaBotonNavegacionSeleccionado" + Model.ID;
                            if (ListaGuardada != null && ListaGuardada.Navegaciones.Count > 0)
                            {
                                css = "WebUtilsListaBotonNavegacion" + Model.ID;
                            }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n                            <div");

WriteAttribute("id", Tuple.Create(" id=\"", 22523), Tuple.Create("\"", 22580)
            
            #line 518 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, Tuple.Create(Tuple.Create("", 22528), Tuple.Create("divListaNavegacion_Inicio", 22528), true)
            
            #line default
            #line hidden
            
            #line 518 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, Tuple.Create(Tuple.Create("", 22553), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
            
            #line default
            #line hidden
, 22553), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 22581), Tuple.Create("\"", 22603)
            
            #line 518 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
           , Tuple.Create(Tuple.Create("", 22589), Tuple.Create<System.Object, System.Int32>(css
            
            #line default
            #line hidden
, 22589), false)
);

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 22604), Tuple.Create("\"", 22654)
, Tuple.Create(Tuple.Create("", 22614), Tuple.Create("WebUtilsListaNavegarInicio", 22614), true)
            
            #line 518 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                                            , Tuple.Create(Tuple.Create("", 22640), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 22640), false)
, Tuple.Create(Tuple.Create("", 22651), Tuple.Create("();", 22651), true)
);

WriteLiteral(">\r\n                                Inicio\r\n                            </div>\r\n      " +
"                      <div");

WriteAttribute("id", Tuple.Create(" id=\"", 22766), Tuple.Create("\"", 22816)
, Tuple.Create(Tuple.Create("", 22771), Tuple.Create("divListaNavegacion", 22771), true)
            
            #line 520 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, Tuple.Create(Tuple.Create("", 22789), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
            
            #line default
            #line hidden
, 22789), false)
);

WriteLiteral(" style=\"display:inline-block\"");

WriteLiteral(">\r\n");

            
            #line 521 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                  
                                if (ListaGuardada != null)
                                {
                                foreach (WebUtilsListaNavegacion Navegacion in ListaGuardada.Navegaciones)
                                {
                                    string cssUltima = "WebUtilsListaBotonNavegacion" + Model.ID;
                                    if (Navegacion.ID == ListaGuardada.Navegaciones.Last().ID)
                                    {
                                        cssUltima = "WebUtilsListaBotonNavegacionSeleccionado" + Model.ID;
                                    }




            
            #line default
            #line hidden
WriteLiteral("                                            <div");

WriteAttribute("id", Tuple.Create(" id=\"", 23664), Tuple.Create("\"", 23716)
, Tuple.Create(Tuple.Create("", 23669), Tuple.Create("divNavegacionLista_", 23669), true)
            
            #line 531 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, Tuple.Create(Tuple.Create("", 23688), Tuple.Create<System.Object, System.Int32>(Navegacion.ID
            
            #line default
            #line hidden
, 23688), false)
, Tuple.Create(Tuple.Create("", 23704), Tuple.Create("_", 23704), true)
            
            #line 531 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                 , Tuple.Create(Tuple.Create("", 23705), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 23705), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 23717), Tuple.Create("\"", 23733)
            
            #line 531 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
        , Tuple.Create(Tuple.Create("", 23725), Tuple.Create<System.Object, System.Int32>(cssUltima
            
            #line default
            #line hidden
, 23725), false)
);

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 23734), Tuple.Create("\"", 23794)
, Tuple.Create(Tuple.Create("", 23744), Tuple.Create("OnClickDivNavegacion", 23744), true)
            
            #line 531 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                                                    , Tuple.Create(Tuple.Create("", 23764), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 23764), false)
, Tuple.Create(Tuple.Create("", 23775), Tuple.Create("(", 23775), true)
            
            #line 531 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                       , Tuple.Create(Tuple.Create("", 23776), Tuple.Create<System.Object, System.Int32>(Navegacion.ID
            
            #line default
            #line hidden
, 23776), false)
, Tuple.Create(Tuple.Create("", 23792), Tuple.Create(");", 23792), true)
);

WriteLiteral(">\r\n");

WriteLiteral("                                                ");

            
            #line 532 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                           Write(Navegacion.Nombre);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                            </div>\r\n");

            
            #line 534 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                }
                                }
                            

            
            #line default
            #line hidden
WriteLiteral("\r\n                            </div>\r\n                        </td>\r\n                    " +
"</tr>\r\n                </table>\r\n\r\n                ");

WriteLiteral("\r\n\r\n            </td>\r\n\r\n        </tr>\r\n");

            
            #line 545 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
    }

    

            
            #line default
            #line hidden
WriteLiteral("    <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n\r\n");

            
            #line 549 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
         
        string EstiloBusqueda = "";
        if (!Model.ParametrosLista.MostrarBusqueda)
        {
            EstiloBusqueda = "display:none";
        }


            
            #line default
            #line hidden
WriteLiteral("\r\n        <td");

WriteAttribute("colspan", Tuple.Create(" colspan=\"", 25003), Tuple.Create("\"", 25048)
            
            #line 556 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, Tuple.Create(Tuple.Create("", 25013), Tuple.Create<System.Object, System.Int32>(Model.CantidadColumnasConBotones
            
            #line default
            #line hidden
, 25013), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 25049), Tuple.Create("\"", 25192)
, Tuple.Create(Tuple.Create("", 25057), Tuple.Create("padding:10px;border-bottom-style:solid;border-bottom-width:thin;border-bottom-color:#c1c1c1;", 25057), true)
            
            #line 556 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                    , Tuple.Create(Tuple.Create("", 25149), Tuple.Create<System.Object, System.Int32>(EstiloBusqueda
            
            #line default
            #line hidden
, 25149), false)
, Tuple.Create(Tuple.Create("", 25167), Tuple.Create(";background-color:#ffffff", 25167), true)
);

WriteLiteral(">\r\n\r\n            <table");

WriteLiteral(" style=\"width:100%;margin:0px\"");

WriteLiteral(">\r\n                <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n");

            
            #line 559 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                    
                    string placeholder = "Busqueda por todos los campos";

                    string Link = "false";
                    string script = "";
                    if (Model.ParametrosLista.IdVentana != null && Model.ParametrosLista.IdVentana.Trim() != "")
                    {
                        Link = "true";
                        script = "WebUtilsCerrarVentana();";
                    }


                    if (Model.CantidadColumnas > 1 && Model.ParametrosLista.CantidadFiltros > 1)
                    {
                        String DisplayDesagrupar = "block";
                        String DisplayConfigurar = "block";
                        String Width = "22px";
                        String Width2 = "22px";
                        if (!Model.ParametrosLista.PermitirDesagruparBusqueda)
                        {
                            DisplayDesagrupar = "none";
                            Width2 = "1px";
                        }
                        if (!Model.ParametrosLista.PermitirConfigurarBusqueda)
                        {
                            DisplayConfigurar = "none";
                            Width = "1px";
                        }

            
            #line default
            #line hidden
WriteLiteral("                            <td");

WriteLiteral(" valign=\"top\"");

WriteAttribute("style", Tuple.Create(" style=\"", 26844), Tuple.Create("\"", 26922)
, Tuple.Create(Tuple.Create("", 26852), Tuple.Create("width:", 26852), true)
            
            #line 587 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, Tuple.Create(Tuple.Create("", 26858), Tuple.Create<System.Object, System.Int32>(Width
            
            #line default
            #line hidden
, 26858), false)
, Tuple.Create(Tuple.Create("", 26887), Tuple.Create(";padding-left:10px;padding-top:15px", 26887), true)
);

WriteLiteral(">\r\n                                <div");

WriteAttribute("style", Tuple.Create(" style=\"", 26962), Tuple.Create("\"", 27009)
, Tuple.Create(Tuple.Create("", 26970), Tuple.Create("display:", 26970), true)
            
            #line 588 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, Tuple.Create(Tuple.Create("", 26978), Tuple.Create<System.Object, System.Int32>(DisplayConfigurar
            
            #line default
            #line hidden
, 26978), false)
);

WriteLiteral(">\r\n");

WriteLiteral("                                    ");

            
            #line 589 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                               Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton()
                                {
                                    TextoTooltip = "Configuracion",
                                    DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                    {
                                        Color = "#000000",
                                        IconoFontAwesome = "fas fa-cog",
                                        FontSize = "20px"
                                    },
                                    OnClick = script + "WebUtilsMostrarVentana('divWebUtilsListaVentanaFiltros" + Model.ParametrosLista.ID + "',400,500,null,null," + Link + ");",
                                    TipoBoton = ParametrosTipoBotonEnum.Icono,
                                }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                </div>                                \r\n           " +
"                 </td>\r\n");

WriteLiteral("                            <td");

WriteLiteral(" valign=\"top\"");

WriteAttribute("style", Tuple.Create(" style=\"", 27634), Tuple.Create("\"", 27709)
, Tuple.Create(Tuple.Create("", 27642), Tuple.Create("width:", 27642), true)
            
            #line 605 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, Tuple.Create(Tuple.Create("", 27648), Tuple.Create<System.Object, System.Int32>(Width2
            
            #line default
            #line hidden
, 27648), false)
, Tuple.Create(Tuple.Create("", 27674), Tuple.Create(";padding-left:10px;padding-top:15px", 27674), true)
);

WriteLiteral(">\r\n                                <div");

WriteAttribute("style", Tuple.Create(" style=\"", 27749), Tuple.Create("\"", 27793)
, Tuple.Create(Tuple.Create("", 27757), Tuple.Create("display:", 27757), true)
            
            #line 606 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, Tuple.Create(Tuple.Create("", 27765), Tuple.Create<System.Object, System.Int32>(DisplayDesagrupar
            
            #line default
            #line hidden
, 27765), false)
);

WriteLiteral(">\r\n                                    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 27837), Tuple.Create("\"", 27878)
, Tuple.Create(Tuple.Create("", 27842), Tuple.Create("divExpandirCamposBusqueda", 27842), true)
            
            #line 607 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, Tuple.Create(Tuple.Create("", 27867), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 27867), false)
);

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

            
            #line 608 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                   Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton()
                                    {
                                        TextoTooltip = "Separar campos de busqueda",
                                        DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                        {
                                            Color = "#000000",
                                            IconoFontAwesome = "fas fa-plus-square",
                                            FontSize = "20px"
                                        },
                                        OnClick = "ExpandirCamposBusqueda" + Model.ID + "();",
                                        TipoBoton = ParametrosTipoBotonEnum.Icono,
                                    }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </div>\r\n                                    <di" +
"v");

WriteAttribute("id", Tuple.Create(" id=\"", 28355), Tuple.Create("\"", 28396)
, Tuple.Create(Tuple.Create("", 28360), Tuple.Create("divColapsarCamposBusqueda", 28360), true)
            
            #line 622 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, Tuple.Create(Tuple.Create("", 28385), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 28385), false)
);

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

            
            #line 623 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                   Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton()
                                    {
                                        TextoTooltip = "Agrupar campos de busqueda",
                                        DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                        {
                                            Color = "#000000",
                                            IconoFontAwesome = "fas fa-minus-square",
                                            FontSize = "20px"
                                        },
                                        OnClick = "ColapsarCamposBusqueda" + Model.ID + "();",
                                        TipoBoton = ParametrosTipoBotonEnum.Icono,
                                    }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </div>\r\n                                </di" +
"v>                                \r\n                            </td>\r\n");

            
            #line 639 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                    
                    }
                    else
                    {
                        placeholder = "Buscar";
                    }

            
            #line default
            #line hidden
WriteLiteral("\r\n                    <td");

WriteLiteral(" style=\"background-color:#ffffff\"");

WriteLiteral(">\r\n                        <div");

WriteAttribute("id", Tuple.Create(" id=\"", 29236), Tuple.Create("\"", 29271)
, Tuple.Create(Tuple.Create("", 29241), Tuple.Create("divBusquedaAgrupada", 29241), true)
            
            #line 645 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, Tuple.Create(Tuple.Create("", 29260), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 29260), false)
);

WriteLiteral(">\r\n                            <div");

WriteAttribute("id", Tuple.Create(" id=\"", 29307), Tuple.Create("\"", 29362)
, Tuple.Create(Tuple.Create("", 29312), Tuple.Create("divCampoBusquedaGeneral", 29312), true)
            
            #line 646 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, Tuple.Create(Tuple.Create("", 29335), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
            
            #line default
            #line hidden
, 29335), false)
);

WriteLiteral(" style=\"display:inline-block;width:100%;padding-top:5px;padding-left:10px;padding-ri" +
"ght:10px;position:relative\"");

WriteLiteral(">\r\n\r\n                                ");

WriteLiteral("\r\n                                <i");

WriteAttribute("id", Tuple.Create(" id=\"", 29715), Tuple.Create("\"", 29768)
, Tuple.Create(Tuple.Create("", 29720), Tuple.Create("WebListaIconoBusqueda", 29720), true)
            
            #line 649 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, Tuple.Create(Tuple.Create("", 29741), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
            
            #line default
            #line hidden
, 29741), false)
);

WriteLiteral(" class=\"fas fa-search\"");

WriteLiteral(" style=\"font-size:25px;color:#0094ff;position:absolute;top:13px;left:20px\"");

WriteLiteral("></i>\r\n                                ");

WriteLiteral("\r\n                                ");

WriteLiteral("\r\n                                <input");

WriteAttribute("id", Tuple.Create(" id=\"", 30239), Tuple.Create("\"", 30294)
, Tuple.Create(Tuple.Create("", 30244), Tuple.Create("txtBusquedaGeneralLista", 30244), true)
            
            #line 652 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, Tuple.Create(Tuple.Create("", 30267), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
            
            #line default
            #line hidden
, 30267), false)
);

WriteLiteral(" type=\"text\"");

WriteLiteral(" style=\"width:100%;padding-left:50px\"");

WriteAttribute("placeholder", Tuple.Create(" placeholder=\"", 30344), Tuple.Create("\"", 30372)
            
            #line 652 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                                                                    , Tuple.Create(Tuple.Create("", 30358), Tuple.Create<System.Object, System.Int32>(placeholder
            
            #line default
            #line hidden
, 30358), false)
);

WriteLiteral(" />\r\n                            </div>\r\n                        </div>\r\n\r\n             " +
"           <div");

WriteAttribute("id", Tuple.Create(" id=\"", 30476), Tuple.Create("\"", 30511)
, Tuple.Create(Tuple.Create("", 30481), Tuple.Create("divBusquedaDividida", 30481), true)
            
            #line 657 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, Tuple.Create(Tuple.Create("", 30500), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line default
            #line hidden
, 30500), false)
);

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n                            <table");

WriteLiteral(" style=\"margin:0px\"");

WriteLiteral(">\r\n                                <tr>\r\n                                    <td");

WriteLiteral(" style=\"padding-left:15px;padding-right:15px\"");

WriteLiteral(">\r\n                                        <i");

WriteAttribute("id", Tuple.Create(" id=\"", 30759), Tuple.Create("\"", 30820)
, Tuple.Create(Tuple.Create("", 30764), Tuple.Create("WebListaIconoBusquedaDividida", 30764), true)
            
            #line 661 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, Tuple.Create(Tuple.Create("", 30793), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
            
            #line default
            #line hidden
, 30793), false)
);

WriteLiteral(" class=\"fas fa-search\"");

WriteLiteral(" style=\"font-size:25px;color:#0094ff;\"");

WriteLiteral("></i>\r\n                                    </td>\r\n                                    " +
"<td>\r\n");

            
            #line 663 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                         foreach (InformacionPropiedad_WebUtilsListaAtributo Propiedad in Model.PropiedadesListaAtributo.Where(P => P.ListaAtributo.Filtro))
                                        {
                                            String Display = "inline-block";
                                            if (Propiedad.ListaAtributo.FiltroOculto)
                                            {
                                                Display = "none";
                                            }
                                            WebUtilsListaCampoBusqueda CampoBusqueda = null;
                                            CampoBusqueda = Model.ParametrosLista.CamposBusqueda.Where(C => C.NombrePropiedad == Propiedad.InformacionPropiedad.Nombre).FirstOrDefault();
                                            WebUtilsTipoCampoEnum TipoCampo = WebUtilsTipoCampoEnum.Texto;
                                            List<GarneRen.General.Entidades.Select2Item> ListadoCampos = new List<GarneRen.General.Entidades.Select2Item>();
                                            bool Multiple = false;
                                            String Ancho = "200px";
                                            if (CampoBusqueda != null)
                                            {
                                                if (CampoBusqueda.TipoCampo != null)
                                                {
                                                    TipoCampo = (WebUtilsTipoCampoEnum)CampoBusqueda.TipoCampo;
                                                }
                                                ListadoCampos = CampoBusqueda.ValoresPosiblesSelect;
                                                Multiple = CampoBusqueda.Multiple;
                                                if (CampoBusqueda.Ancho != null && CampoBusqueda.Ancho.Trim() != "")
                                                {
                                                    Ancho = CampoBusqueda.Ancho;
                                                }
                                            }
                                            else
                                            {
                                                if (Propiedad.ListaAtributo.TipoDato == GarneRen.General.Entidades.Enums.WebUtils.WebUtilsTipoDatosListaEnum.FechaHora)
                                                {
                                                    TipoCampo = WebUtilsTipoCampoEnum.Fecha;
                                                }
                                            }
            
            #line default
            #line hidden
WriteLiteral("                                                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 33842), Tuple.Create("\"", 33931)
, Tuple.Create(Tuple.Create("", 33847), Tuple.Create("divCampoBusqueda", 33847), true)
            
            #line 684 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, Tuple.Create(Tuple.Create("", 33863), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
            
            #line default
            #line hidden
, 33863), false)
, Tuple.Create(Tuple.Create("", 33890), Tuple.Create("_", 33890), true)
            
            #line 684 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, Tuple.Create(Tuple.Create("", 33891), Tuple.Create<System.Object, System.Int32>(Propiedad.InformacionPropiedad.Nombre
            
            #line default
            #line hidden
, 33891), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 33932), Tuple.Create("\"", 34042)
, Tuple.Create(Tuple.Create("", 33940), Tuple.Create("display:", 33940), true)
            
            #line 684 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
 , Tuple.Create(Tuple.Create("", 33948), Tuple.Create<System.Object, System.Int32>(Display
            
            #line default
            #line hidden
, 33948), false)
, Tuple.Create(Tuple.Create("", 33971), Tuple.Create(";padding-top:5px;padding-left:10px;padding-right:10px;position:relative", 33971), true)
);

WriteLiteral(">\r\n\r\n                                                    ");

WriteLiteral("\r\n");

WriteLiteral("                                                    ");

            
            #line 686 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                               Write(Html.Partial(WebUtilsVistasParciales.Campo(), new ParametrosVistaParcialCampo()
                                                {
                                                    ID = "txtBusquedaLista" + Model.ParametrosLista.ID + "_" + Propiedad.InformacionPropiedad.Nombre,
                                                    Nombre = Propiedad.ObtenerNombreValor(),
                                                    Estilo = WebUtilsEstiloCampoEnum.Caja,
                                                    Tipo = TipoCampo,
                                                    ValoresSelect2Posibles = ListadoCampos,
                                                    Multiple = Multiple,
                                                    Ancho = Ancho
                                                }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                                    ");

WriteLiteral("\r\n                                                </div>\r\n");

            
            #line 698 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                                        }
                                    

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </td>\r\n\r\n                                </t" +
"r>\r\n                            </table>\r\n                        </div>\r\n\r\n\r\n\r\n\r\n    " +
"                    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 35292), Tuple.Create("\"", 35356)
, Tuple.Create(Tuple.Create("", 35297), Tuple.Create("divWebUtilsLista", 35297), true)
            
            #line 707 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, Tuple.Create(Tuple.Create("", 35313), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
            
            #line default
            #line hidden
, 35313), false)
, Tuple.Create(Tuple.Create("", 35340), Tuple.Create("DetallesBusqueda", 35340), true)
);

WriteLiteral(" style=\"color:#678398;font-size:12px;font-style:italic;padding-left:10px;padding-bot" +
"tom:5px;display:none\"");

WriteLiteral(">\r\n                            <div>\r\n                                Busqueda" +
" por: <span");

WriteAttribute("id", Tuple.Create(" id=\"", 35551), Tuple.Create("\"", 35625)
, Tuple.Create(Tuple.Create("", 35556), Tuple.Create("spanWebUtilsLista", 35556), true)
            
            #line 709 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, Tuple.Create(Tuple.Create("", 35573), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
            
            #line default
            #line hidden
, 35573), false)
, Tuple.Create(Tuple.Create("", 35600), Tuple.Create("CampoBusquedaSeleccionado", 35600), true)
);

WriteLiteral(" class=\"WebUtilsListaCampoBusqueda\"");

WriteLiteral(">Todos los campos</span>\r\n                            </div>\r\n                  " +
"          <div");

WriteAttribute("id", Tuple.Create(" id=\"", 35755), Tuple.Create("\"", 35829)
, Tuple.Create(Tuple.Create("", 35760), Tuple.Create("divWebUtilsLista", 35760), true)
            
            #line 711 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
, Tuple.Create(Tuple.Create("", 35776), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
            
            #line default
            #line hidden
, 35776), false)
, Tuple.Create(Tuple.Create("", 35803), Tuple.Create("CantidadResultadosBusqueda", 35803), true)
);

WriteLiteral(">\r\n\r\n                            </div>\r\n                        </div>\r\n\r\n          " +
"              ");

WriteLiteral("\r\n\r\n                    </td>\r\n\r\n\r\n");

            
            #line 720 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                if (!Model.ParametrosLista.BusquedaAutomatica)
                {

            
            #line default
            #line hidden
WriteLiteral("                            <td");

WriteLiteral(" style=\"width:100px;padding-bottom:5px\"");

WriteLiteral(">\r\n                                ");

WriteLiteral("\r\n");

WriteLiteral("                                ");

            
            #line 723 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                           Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton()
                                {
                                    Texto = "Buscar",
                                    Efecto = true,
                                    TipoBoton = ParametrosTipoBotonEnum.IconoTexto6,
                                    DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                    {
                                        Color = "#ffffff",
                                        IconoFontAwesome = "fas fa-search",
                                        FontSize = "30px"
                                    },
                                    DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                    {
                                        BackgroundColor = "#36869c",
                                        Color = "#ffffff"
                                    },
                                    OnClick = "WebUtilsListaBusqueda" + Model.ParametrosLista.ID + "();"
                                }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                            </td>\r\n");

            
            #line 746 "..\..\Views\Shared\_Lista_Encabezado.cshtml"
                }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n                </tr>\r\n            </table>\r\n\r\n\r\n\r\n        </td>\r\n    </" +
"tr>\r\n");

        }
    }
}

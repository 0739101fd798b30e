#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlTypes;
    using System.Linq;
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
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_Lista.cshtml")]
    public class _Views_Shared__Lista_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialLista>
    {
        public _Views_Shared__Lista_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

    var Propiedades = new List<GarneRen.General.Entidades.Objeto.InformacionPropiedad>();

    var PropiedadesListaAtributo = new List<GarneRen.WebUtils.Models.InformacionPropiedad_WebUtilsListaAtributo>();

    var CantidadColumnas = 0;

    var CantidadColumnasConBotones = 0;

    var HayFilaConError = false;
    if(Model.Objetos != null && Model.Objetos.Count > 0)
    {

        Propiedades = GarneRen.General.ObjetoUtils.ObtenerPropiedades(Model.Objetos.FirstOrDefault());

        PropiedadesListaAtributo = GarneRen.WebUtils.Utils.WebUtilsListaUtils.ObtenerPropiedadesListaAtributo(Model.Objetos);

        
    }

    CantidadColumnas = GarneRen.WebUtils.Utils.WebUtilsListaUtils.ObtenerCantidadColumnas(Model.Objetos, Model.TipoObjeto);
        
    var CantidadPaginas = 1;

    if(Model.CantidadResultadosPorPagina.HasValue && Model.Objetos != null)
    {
        CantidadPaginas = GarneRen.General.PaginadorUtils.CantidadPaginas(Model.Objetos.Count, Model.CantidadResultadosPorPagina.Value);

    }

    Model.CantidadFiltros = PropiedadesListaAtributo.Where(P => P.ListaAtributo.Filtro).Count();
        
    CantidadColumnasConBotones = GarneRen.WebUtils.Utils.WebUtilsListaUtils.ObtenerCantidadColumnasConBotones(Model);

WriteLiteral("\r\n\r\n\r\n\r\n");

Write(Html.Partial("_Lista_Estilos", Model));

WriteLiteral("\r\n\r\n");

Write(Html.Partial("_Lista_Scripts", Model));

WriteLiteral("\r\n\r\n\r\n\r\n\r\n\r\n\r\n<div");

WriteAttribute("id", Tuple.Create(" id=\"", 1749), Tuple.Create("\"", 1789)
, Tuple.Create(Tuple.Create("", 1754), Tuple.Create("divCargandoWebUtilsLista", 1754), true)
, Tuple.Create(Tuple.Create("", 1778), Tuple.Create<System.Object, System.Int32>(Model.ID
, 1778), false)
);

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n\r\n</div>\r\n<div");

WriteLiteral(" style=\"text-align:center;width:100%;\"");

WriteLiteral(">\r\n\r\n");

    var DisplayContenedorLista = "";

    if (Model.CargarAlIniciar && Model.Enlace != null)
    {
        DisplayContenedorLista = "display:none";
    }

WriteLiteral("\r\n\r\n    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 2059), Tuple.Create("\"", 2091)
, Tuple.Create(Tuple.Create("", 2064), Tuple.Create("divWebUtilsLista", 2064), true)
, Tuple.Create(Tuple.Create("", 2080), Tuple.Create<System.Object, System.Int32>(Model.ID
, 2080), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 2092), Tuple.Create("\"", 2124)
, Tuple.Create(Tuple.Create("", 2100), Tuple.Create("WebUtilsLista", 2100), true)
, Tuple.Create(Tuple.Create("", 2113), Tuple.Create<System.Object, System.Int32>(Model.ID
, 2113), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 2125), Tuple.Create("\"", 2169)
, Tuple.Create(Tuple.Create("", 2133), Tuple.Create("width:", 2133), true)
, Tuple.Create(Tuple.Create("", 2139), Tuple.Create<System.Object, System.Int32>(Model.Width
, 2139), false)
, Tuple.Create(Tuple.Create("", 2153), Tuple.Create(";", 2153), true)
, Tuple.Create(Tuple.Create("", 2154), Tuple.Create<System.Object, System.Int32>(DisplayContenedorLista
, 2154), false)
);

WriteLiteral(">\r\n\r\n");

        if (Model.DiseñoBotones == GarneRen.WebUtils.Entidades.Enums.DiseñoListaBotonesEnum.GrandesExternos)
        {
WriteLiteral("                <div>\r\n\r\n");

                if (Model.MostrarBotonAgregar)
                {
WriteLiteral("                            <div");

WriteLiteral(" style=\"display:inline;margin-right:20px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
                   {
                       Texto = "Agregar",
                       OnClick = Model.FuncionAgregar,
                       DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                       {
                           BackgroundColor = "#1670aa",
                           Color = "#ffffff",
                           FontSize = "16px"
                       },
                       DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                       {
                           IconoFontAwesome = "fas fa-plus",
                           Color = "#ffffff",
                           FontSize = "20px"
                       },
                       TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoTexto4
                   }));

WriteLiteral("\r\n                            </div>\r\n");

                }

        if (Model.MostrarBotonDescargarExcel && Model.Objetos != null && Model.Objetos.Count > 0)
        {
            var FunctionString = "";

            if (Model.Enlace == null)
            {
                FunctionString = "WebUtilsListaDescargarExcel" + Model.ID + "();";
            }
            else
            {
                FunctionString = "WebUtilsListaDescargarExcelEnlazado" + Model.ID + "(false);";

            }

WriteLiteral("                            <div");

WriteLiteral(" style=\"display:inline;margin-right:20px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
           {
               ID = "btnListaDescargarExcel" + Model.ID,
               Texto = "Descargar",
               BotonDescarga = true,
               OnClick = FunctionString,
               DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
               {
                   BackgroundColor = "#038525",
                   Color = "#ffffff",
                   FontSize = "16px"
               },
               DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
               {
                   IconoFontAwesome = "fas fa-file-excel",
                   Color = "#ffffff",
                   FontSize = "20px"
               },
               TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoTexto4
           }));

WriteLiteral("\r\n                            </div>\r\n");

        }


        if (Model.MostrarBotonEliminarTodo && Model.Objetos != null && Model.Objetos.Count > 0)
        {
WriteLiteral("                            <div");

WriteLiteral(" style=\"display:inline;margin-right:20px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
           {
               Texto = "Eliminar Todo",
               OnClick = "WebUtilsListaEliminarTodosPorFuncion" + Model.ID + "();",
               DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
               {
                   BackgroundColor = "#870101",
                   Color = "#ffffff",
                   FontSize = "16px"
               },
               DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
               {
                   IconoFontAwesome = "fas fa-trash",
                   Color = "#ffffff",
                   FontSize = "20px"
               },
               TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoTexto4
           }));

WriteLiteral("\r\n                            </div>\r\n");

        }


                foreach(var B in Model.Botones)
                {
WriteLiteral("                            <div");

WriteLiteral(" style=\"display:inline;margin-right:20px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), B));

WriteLiteral("\r\n                            </div>\r\n");

                }

WriteLiteral("                        <div");

WriteAttribute("id", Tuple.Create(" id=\"", 5625), Tuple.Create("\"", 5674)
, Tuple.Create(Tuple.Create("", 5630), Tuple.Create("divWebUtilsElementosSeleccionados", 5630), true)
, Tuple.Create(Tuple.Create("", 5663), Tuple.Create<System.Object, System.Int32>(Model.ID
, 5663), false)
);

WriteLiteral(" style=\"padding:0px;visibility:hidden;width:300px;background-color:#dcdcdc;box-shadow: 0 0px 8px 0 rgba(0, 0, 0, 0.2), 0 0px 20px 0 rgba(0, 0, 0, 0.19)\"");

WriteLiteral(">\r\n\r\n                            <div");

WriteLiteral(" style=\"background-color:#00528e;color:#ffffff;height:100%;padding-top:10px;padding-bottom:10px;padding-left:5px;padding-right:5px;display:inline-block\"");

WriteLiteral(">\r\n\r\n                                <table");

WriteLiteral(" style=\"margin:0px;height:100%\"");

WriteLiteral(">\r\n                                    <tr");

WriteLiteral(" style=\"height:100%\"");

WriteLiteral(">\r\n                                        <td>\r\n                                            <i");

WriteLiteral(" class=\"fas fa-check-square\"");

WriteLiteral(" style=\"font-size:20px\"");

WriteLiteral("></i>\r\n                                        </td>\r\n                                        <td");

WriteLiteral(" style=\"padding-left:5px\"");

WriteLiteral(">\r\n                                            <div");

WriteAttribute("id", Tuple.Create(" id=\"", 6471), Tuple.Create("\"", 6528)
, Tuple.Create(Tuple.Create("", 6476), Tuple.Create("divWebUtilsCantidadElementosSeleccionados", 6476), true)
, Tuple.Create(Tuple.Create("", 6517), Tuple.Create<System.Object, System.Int32>(Model.ID
, 6517), false)
);

WriteLiteral(" style=\"text-align:center;background-color:#00528e;color:#ffffff\"");

WriteLiteral(">\r\n\r\n                                            </div>\r\n                                        </td>\r\n                                    </tr>\r\n                                </table>\r\n                            </div>\r\n\r\n                            <div");

WriteLiteral(" style=\"display:inline-block;text-align:center\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
                   {
                       Texto = "Eliminar Seleccionados",
                       OnClick = "WebUtilsEliminarSeleccionadosPorFuncion" + Model.ID + "();",
                       DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                       {
                           BackgroundColor = "#870101",
                           Color = "#ffffff",
                           FontSize = "16px"
                       },
                       DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                       {
                           IconoFontAwesome = "fas fa-trash",
                           Color = "#ffffff",
                           FontSize = "20px"
                       },
                       TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoTexto4
                   }));

WriteLiteral("\r\n                            </div>\r\n\r\n\r\n                        </div>\r\n");

WriteLiteral("\r\n\r\n\r\n\r\n\r\n                </div>\r\n");

        }

WriteLiteral("\r\n\r\n\r\n\r\n");

        var DisplayResultadosLista = "none";
        var DisplayMensajeSinResultadosLista = "none";


        if ((Model.Objetos == null || Model.Objetos.Count() <= 0) && Model.Enlace == null)
        {
            DisplayMensajeSinResultadosLista = "block";

        }
        else
        {
            DisplayResultadosLista = "block";
        }

WriteLiteral("\r\n\r\n        <div");

WriteAttribute("id", Tuple.Create(" id=\"", 8073), Tuple.Create("\"", 8118)
, Tuple.Create(Tuple.Create("", 8078), Tuple.Create("divWebUtilsListaConResultados", 8078), true)
, Tuple.Create(Tuple.Create("", 8107), Tuple.Create<System.Object, System.Int32>(Model.ID
, 8107), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 8119), Tuple.Create("\"", 8155)
, Tuple.Create(Tuple.Create("", 8127), Tuple.Create("display:", 8127), true)
, Tuple.Create(Tuple.Create("", 8135), Tuple.Create<System.Object, System.Int32>(DisplayResultadosLista
, 8135), false)
);

WriteLiteral(">\r\n\r\n            <table");

WriteAttribute("id", Tuple.Create(" id=\"", 8179), Tuple.Create("\"", 8213)
, Tuple.Create(Tuple.Create("", 8184), Tuple.Create("tableWebUtilsLista", 8184), true)
, Tuple.Create(Tuple.Create("", 8202), Tuple.Create<System.Object, System.Int32>(Model.ID
, 8202), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 8214), Tuple.Create("\"", 8251)
, Tuple.Create(Tuple.Create("", 8222), Tuple.Create("WebUtilsListaTabla", 8222), true)
, Tuple.Create(Tuple.Create("", 8240), Tuple.Create<System.Object, System.Int32>(Model.ID
, 8240), false)
);

WriteLiteral(">\r\n\r\n                <thead>\r\n");

WriteLiteral("                    ");

Write(Html.Partial("_Lista_Encabezado", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialLista_Encabezado()
               {
                   ParametrosLista = Model,
                   CantidadColumnas = CantidadColumnas,
                   CantidadColumnasConBotones = CantidadColumnasConBotones,
                   PropiedadesListaAtributo = PropiedadesListaAtributo,
                   HayFilaConError = HayFilaConError,
                   ID = Model.ID
               }));

WriteLiteral("\r\n                </thead>\r\n\r\n                <tbody");

WriteAttribute("id", Tuple.Create(" id=\"", 8659), Tuple.Create("\"", 8698)
, Tuple.Create(Tuple.Create("", 8664), Tuple.Create("tbodyWebUtilsListaFilas", 8664), true)
, Tuple.Create(Tuple.Create("", 8687), Tuple.Create<System.Object, System.Int32>(Model.ID
, 8687), false)
);

WriteLiteral(">\r\n\r\n");

                    if (Model.VistaParcialFilas != null && Model.VistaParcialFilas.Trim() != "")
                    {
Write(Html.Partial("_Lista_Filas_Personalizadas", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialLista_Filas()
                        {

                            ParametrosLista = Model,
                            Propiedades = Propiedades,
                            PropiedadesListaAtributo = PropiedadesListaAtributo,
                            HayFilaConError = HayFilaConError,
                            ID = Model.ID,
                            CantidadColumnasConBotones = CantidadColumnasConBotones


                        }));
                    }
                    else
                    {
Write(Html.Partial("_Lista_Filas", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialLista_Filas()
                        {

                            ParametrosLista = Model,
                            Propiedades = Propiedades,
                            PropiedadesListaAtributo = PropiedadesListaAtributo,
                            HayFilaConError = HayFilaConError,
                            ID = Model.ID,
                            CantidadColumnasConBotones = CantidadColumnasConBotones


                        }));
                    }

WriteLiteral("\r\n\r\n\r\n                </tbody>\r\n\r\n\r\n            </table>\r\n\r\n        </div>\r\n\r\n\r\n        <div");

WriteAttribute("id", Tuple.Create(" id=\"", 9726), Tuple.Create("\"", 9771)
, Tuple.Create(Tuple.Create("", 9731), Tuple.Create("divWebUtilsListaSinResultados", 9731), true)
, Tuple.Create(Tuple.Create("", 9760), Tuple.Create<System.Object, System.Int32>(Model.ID
, 9760), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 9772), Tuple.Create("\"", 9811)
, Tuple.Create(Tuple.Create("", 9780), Tuple.Create("display:", 9780), true)
, Tuple.Create(Tuple.Create("", 9788), Tuple.Create<System.Object, System.Int32>(DisplayMensajeSinResultadosLista
, 9788), false)
);

WriteLiteral(">\r\n");

            if (Model.MostrarMensajeSinResultados)
            {

                if (Model.MostrarBotonAgregar && Model.DiseñoBotones == GarneRen.WebUtils.Entidades.Enums.DiseñoListaBotonesEnum.IconosInternos)
                {
WriteLiteral("                        <div");

WriteLiteral(" style=\"display:inline;margin-right:20px\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
                   {
                       Texto = "Agregar",
                       OnClick = Model.FuncionAgregar,
                       DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                       {
                           BackgroundColor = "#1670aa",
                           Color = "#ffffff",
                           FontSize = "16px"
                       },
                       DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                       {
                           IconoFontAwesome = "fas fa-plus",
                           Color = "#ffffff",
                           FontSize = "20px"
                       },
                       TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoTexto4
                   }));

WriteLiteral("\r\n                        </div>\r\n");

                }

WriteLiteral("                    <div");

WriteLiteral(" style=\"background-color:#989898;color:#ffffff;text-align:center;width:200px;padding:50px\"");

WriteLiteral(">\r\n                        <i");

WriteLiteral(" class=\"fas fa-info\"");

WriteLiteral(" style=\"font-size:40px;\"");

WriteLiteral("></i>\r\n                        <br />\r\n                        No se encontraron ");

Write(Model.NombreIdentificadorPlural);

WriteLiteral("\r\n\r\n                    </div>\r\n");

            }

WriteLiteral("\r\n\r\n        </div>\r\n\r\n\r\n\r\n    </div>\r\n\r\n</div>\r\n");

WriteLiteral("\r\n\r\n\r\n\r\n\r\n\r\n<div");

WriteAttribute("id", Tuple.Create(" id=\"", 11134), Tuple.Create("\"", 11180)
, Tuple.Create(Tuple.Create("", 11139), Tuple.Create("divWebUtilsListaVentanaFiltros", 11139), true)
, Tuple.Create(Tuple.Create("", 11169), Tuple.Create<System.Object, System.Int32>(Model.ID
, 11169), false)
);

WriteLiteral(" title=\"Campos de busqueda\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n\r\n    <br />\r\n\r\n    <div");

WriteLiteral(" style=\"font-size:18px;color:#568cb4;font-family:'roboto';margin-bottom:15px\"");

WriteLiteral(">\r\n        Busqueda agrupada por:\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"padding-left:15px\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.RadioButton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialRadioButton
   {
       ID = "rdioWebUtilsListaFiltro" + Model.ID + "TodosCampos",
       Activado = true,
       Name = "rdioWebUtilsListaFiltro" + Model.ID,
       Texto = "Todos los campos",
       OnChange = "WebUtilsListaOnChangeRadioFiltro" + Model.ID + "(1);"


   }));

WriteLiteral("\r\n\r\n        <br />\r\n\r\n");

WriteLiteral("        ");

Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.RadioButton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialRadioButton
   {
       ID = "rdioWebUtilsListaFiltro" + Model.ID + "Especificos",
       Activado = false,
       Name = "rdioWebUtilsListaFiltro" + Model.ID,
       Texto = "Campos Especificos",
       OnChange = "WebUtilsListaOnChangeRadioFiltro" + Model.ID + "(2);"

   }));

WriteLiteral("\r\n\r\n        <br />\r\n\r\n        <div");

WriteAttribute("id", Tuple.Create(" id=\"", 12118), Tuple.Create("\"", 12160)
, Tuple.Create(Tuple.Create("", 12123), Tuple.Create("divCamposEspecificosFiltro", 12123), true)
, Tuple.Create(Tuple.Create("", 12149), Tuple.Create<System.Object, System.Int32>(Model.ID
, 12149), false)
);

WriteLiteral(" style=\"display:none;padding-left:20px\"");

WriteLiteral(">\r\n\r\n");

            foreach (var P in PropiedadesListaAtributo.Where(P => P.ListaAtributo.Filtro))
            {
Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.CheckBox(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialCheckBox
           {
               ID = "chkWebUtilsListaFiltro" + Model.ID + P.InformacionPropiedad.Nombre,
               Activado = false,
               Tipo = GarneRen.WebUtils.Entidades.Enums.TipoCheckBoxEnum.Icono,
               Texto = P.ObtenerNombreValor(),
               OnChange = "WebUtilsListaOnChangeCheckFiltro" + Model.ID + "();"


           }));
            }

WriteLiteral("\r\n\r\n        </div>\r\n\r\n        <br />\r\n        <br />\r\n\r\n");

        if (Model.Navegacion)
        {
Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.RadioButton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialRadioButton
       {
           ID = "rdioWebUtilsListaBuscarTodasCarpetas" + Model.ID,
           Activado = true,
           Name = "rdioWebUtilsListaTipoBusquedaCarpetas" + Model.ID,
           Texto = "Buscar en todas las carpetas",
           OnChange = "WebUtilsListaTipoBusquedaCarpeta" + Model.ID + " = 1"


       }));

WriteLiteral("                <br />\r\n");

Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.RadioButton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialRadioButton
       {
           ID = "rdioWebUtilsListaBuscarCarpetaActual" + Model.ID,
           Activado = false,
           Name = "rdioWebUtilsListaTipoBusquedaCarpetas" + Model.ID,
           Texto = "Buscar sólo en la carpeta actual",
           OnChange = "WebUtilsListaTipoBusquedaCarpeta" + Model.ID + " = 2"


       }));
        }

WriteLiteral("\r\n\r\n\r\n    </div>\r\n\r\n\r\n\r\n\r\n\r\n\r\n</div>\r\n\r\n\r\n<div");

WriteAttribute("id", Tuple.Create(" id=\"", 14231), Tuple.Create("\"", 14283)
, Tuple.Create(Tuple.Create("", 14236), Tuple.Create("divWebUtilsListaVentanaSeleccionados", 14236), true)
, Tuple.Create(Tuple.Create("", 14272), Tuple.Create<System.Object, System.Int32>(Model.ID
, 14272), false)
);

WriteLiteral(" title=\"Elementos Seleccionados\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n\r\n    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 14350), Tuple.Create("\"", 14395)
, Tuple.Create(Tuple.Create("", 14355), Tuple.Create("divWebUtilsListaSeleccionados", 14355), true)
, Tuple.Create(Tuple.Create("", 14384), Tuple.Create<System.Object, System.Int32>(Model.ID
, 14384), false)
);

WriteLiteral(">\r\n\r\n    </div>\r\n\r\n</div>\r\n\r\n");

if (Model.VentanaPredeterminadaAgregar)
{
    Write(Html.Partial("_Lista_Agregar", Model));
}

if (Model.VentanaPredeterminadaModificar)
{
WriteLiteral("        <div");

WriteAttribute("id", Tuple.Create(" id=\"", 14611), Tuple.Create("\"", 14663)
, Tuple.Create(Tuple.Create("", 14616), Tuple.Create("divVentanaWebUtilsModificarElemento_", 14616), true)
, Tuple.Create(Tuple.Create("", 14652), Tuple.Create<System.Object, System.Int32>(Model.ID
, 14652), false)
);

WriteLiteral(" title=\"Modificar\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n            <div");

WriteAttribute("id", Tuple.Create(" id=\"", 14722), Tuple.Create("\"", 14778)
, Tuple.Create(Tuple.Create("", 14727), Tuple.Create("divWebUtilsListaPredeterminadaModificar_", 14727), true)
, Tuple.Create(Tuple.Create("", 14767), Tuple.Create<System.Object, System.Int32>(Model.ID
, 14767), false)
);

WriteLiteral(">\r\n\r\n            </div>\r\n        </div>\r\n");

}

WriteLiteral("\r\n");

        }
    }
}
#pragma warning restore 1591

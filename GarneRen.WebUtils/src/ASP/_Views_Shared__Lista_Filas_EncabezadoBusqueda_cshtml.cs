namespace ASP {
    using System;
    using System.Data.SqlClient;
    using System.Runtime.Caching;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using GarneRen.General.BaseDatos;
    using GarneRen.General.Entidades;
    using GarneRen.WebUtils;
    using GarneRen.WebUtils.Entidades;
    using GarneRen.WebUtils.Entidades.Parametros;
    using GarneRen.WebUtils.Utils;
    using System.Net.Mail;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_Lista_Filas_EncabezadoBusqueda.cshtml")]
    public class _Views_Shared__Lista_Filas_EncabezadoBusqueda_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialLista_Filas>
    {
        public _Views_Shared__Lista_Filas_EncabezadoBusqueda_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

WriteLiteral("\r\n");

  string LabelResultadoBusqueda = "No se han encontrado resultados"; string ColorResultadoBusqueda = "#646464";
    if (Model.ParametrosLista.CantidadRegistrosBusqueda > 0) { LabelResultadoBusqueda = Model.ParametrosLista.CantidadRegistrosBusqueda.ToString() + " " + Model.ParametrosLista.NombreIdentificadorPlural + " encontrados"; ColorResultadoBusqueda = "#4a74ae"; }

WriteLiteral("\r\n\r\n\r\n\r\n<style>\r\n\r\n    .WebUtilsListaEncabezadoResultadoBusqueda {\r\n        /*border-t" +
"op-style: solid;\r\n        border-top-width: thin;*/\r\n        border-bot" +
"tom-style: solid;\r\n        border-bottom-width: thin;\r\n        border-col" +
"or: #c1c1c1;\r\n        padding: 15px;\r\n\r\n    }\r\n\r\n    .WebUtilsBloqueResu" +
"ltadoBusqueda {\r\n        display: inline-block;\r\n        border-right-s" +
"tyle: solid;\r\n        border-right-width: thin;\r\n        border-right-col" +
"or: #c1c1c1;\r\n        padding-right: 8px;\r\n        padding-left: 8px;\r\n   " +
"     text-align: center;\r\n        color: ");

            Write(ColorResultadoBusqueda);

WriteLiteral(";\r\n    }\r\n</style>\r\n\r\n<div class=\"WebUtilsListaEncabezadoResultadoBusqueda\"");

WriteLiteral(" style=\"padding:15px\"");

WriteLiteral(">\r\n\r\n\r\n    <div class=\"WebUtilsBloqueResultadoBusqueda\"");

WriteLiteral(">\r\n        <i class=\"fas fa-search\"");

WriteLiteral(" style=\"font-size:25px;\"");

WriteLiteral("></i>\r\n    </div>\r\n\r\n    <div class=\"WebUtilsBloqueResultadoBusqueda\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            Write(LabelResultadoBusqueda);

WriteLiteral("\r\n    </div>\r\n\r\n");

 if (Model.ParametrosLista.Navegacion && (Model.TipoBusquedaCarpeta == 1 || Model.TipoBusquedaCarpeta == 2))
    {
WriteLiteral("            <div class=\"WebUtilsBloqueResultadoBusqueda\"");

WriteLiteral(">\r\n");

 if (Model.ParametrosLista.Navegacion)
                {
                    if (Model.TipoBusquedaCarpeta == 1)
                    {
WriteLiteral("                            <span>Busqueda aplicada en todas las carpetas</span>\r\n");

 }
                    else if (Model.TipoBusquedaCarpeta == 2)
                    {
WriteLiteral("                            <span>Busqueda aplicada en la carpeta actual</span>\r\n");

 }
                }

WriteLiteral("\r\n\r\n            </div>\r\n");

 }

WriteLiteral("\r\n\r\n\r\n");

 if (Model.ParametrosLista.Enlace != null)
    {
WriteLiteral("            <div class=\"WebUtilsBloqueResultadoBusqueda\"");

WriteLiteral(">\r\n\r\n");

WriteLiteral("                ");

           Write(Html.Partial(WebUtilsVistasParciales.Boton(),
                    new ParametrosVistaParcialBoton
                    {
                        ID = "btnDeshacerBusqueda_" + Model.ID,
                        TextoTooltip = "Limpiar busqueda",
                        DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño { BackgroundColor = "#c4b682", FontSize = "17px" },
                        OnClick = "WebUtilsListaLimpiarBusqueda" + Model.ParametrosLista.ID + "();WebUtilsListaBusqueda" + Model.ParametrosLista.ID + "();",
                        DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño { IconoFontAwesome = "fa-solid fa-broom", Color = "#ffffff", FontSize = "20px" },
                        TipoBoton = ParametrosTipoBotonEnum.IconoCircular
                    }));

WriteLiteral("\r\n\r\n");

WriteLiteral("                \r\n\r\n            </div>\r\n");

WriteLiteral("            <div class=\"WebUtilsBloqueResultadoBusqueda\"");

WriteLiteral(">\r\n\r\n");

 if (Model.ParametrosLista.CantidadRegistrosBusqueda > 0)
                {
                    if (Model.ParametrosLista.MostrarBotonDescargarExcelBusqueda)
                    {
WriteLiteral("                            <div style=\"display:inline-block;padding-right:8px\"" +
"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

                           Write(Html.Partial(WebUtilsVistasParciales.Boton(),
                            new ParametrosVistaParcialBoton()
                            {
                                ID = "btnListaDescargarExcelBusqueda" + Model.ID,
                                TextoTooltip = "Descargar Busqueda",
                                BotonDescarga = true,
                                DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño { BackgroundColor = "#038525", FontSize = "17px" },
                                OnClick = "WebUtilsListaDescargarExcelEnlazado" + Model.ID + "(false,true);",
                                DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño { IconoFontAwesome = "fas fa-file-excel", Color = "#ffffff", FontSize = "20px" },
                                TipoBoton = ParametrosTipoBotonEnum.IconoCircular
                            }));

WriteLiteral("\r\n                            </div>\r\n");

 }

                    foreach (ParametrosVistaParcialBoton Boton in Model.ParametrosLista.BotonesBusqueda)
                    {
                        if (Boton.OnClick == null && Boton.FuncionClick != null && Boton.FuncionClick.Trim() != "")
                        {
                            Boton.OnClick = "WebUtilsListaObtenerIDsBusqueda" + Model.ParametrosLista.ID + "('" + Boton.FuncionClick + "');";
                        }
WriteLiteral("                            <div style=\"display:inline-block;padding-right:8px\"" +
"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

                           Write(Html.Partial(WebUtilsVistasParciales.Boton(),
                            Boton));

WriteLiteral("\r\n                            </div>\r\n");

 }
                }

WriteLiteral("\r\n\r\n            </div>\r\n");

 }

WriteLiteral("\r\n\r\n\r\n\r\n</div>");

        }
    }
}
#pragma warning restore 1591

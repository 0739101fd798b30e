#pragma warning disable 1591

namespace ASP
{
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
    using GarneRen.General;
    using GarneRen.General.Entidades.Enums.WebUtils;
    using GarneRen.General.Entidades.WebUtils;
    using GarneRen.WebUtils.Entidades.Parametros;
    using GarneRen.WebUtils.Utils;
    
    #line 2 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Digitalizacion.cshtml"
    using GarneRen.General.Entidades.WebUtils;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/UtilidadesDespacho/_DetalleDespacho_Digitalizacion.cshtml")]
    public class _Views_UtilidadesDespacho__DetalleDespacho_Digitalizacion_cshtml : System.Web.Mvc.WebViewPage<GarneRen.General.Entidades.Despacho.UtilidadesDespacho>
    {
        public _Views_UtilidadesDespacho__DetalleDespacho_Digitalizacion_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

WriteLiteral("\r\n");

            
            #line 4 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Digitalizacion.cshtml"
  
    string DigiMostrar = "";
    string NoDigiMostrar = "";

    if (Model.EstadoPSAD != null && Model.EstadoPSAD.Trim().ToUpper() == "DIGI")
    {
        DigiMostrar = "block";
        NoDigiMostrar = "none";
    }
    else
    {
        DigiMostrar = "none";
        NoDigiMostrar = "block";
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n<div");

WriteLiteral(" id=\"divDetalleDigitalizacion\"");

WriteAttribute("style", Tuple.Create(" style=\"", 943), Tuple.Create("\"", 983)
, Tuple.Create(Tuple.Create("", 951), Tuple.Create("display:", 951), true)
            
            #line 20 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Digitalizacion.cshtml"
, Tuple.Create(Tuple.Create("", 959), Tuple.Create<System.Object, System.Int32>(DigiMostrar
            
            #line default
            #line hidden
, 959), false)
);

WriteLiteral(">\r\n\r\n    <br />\r\n\r\n    <div");

WriteLiteral(" style=\"text-align:center\"");

WriteLiteral(">\r\n\r\n        <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 28 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Digitalizacion.cshtml"
       Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel { Nombre = "Nro. Factura", Valor = Model.NroFacturaDigitalizacion }));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n\r\n");

            
            #line 33 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Digitalizacion.cshtml"
    
        string StrFecha = "";
        if (Model.FechaDigitalizacion.HasValue)
        {
            StrFecha = Model.FechaDigitalizacion.Value.ToString();
        }

    
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n        <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 48 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Digitalizacion.cshtml"
       Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel { Nombre = "Fecha Digitalizacion", Valor = StrFecha }));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n\r\n");

            
            #line 53 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Digitalizacion.cshtml"
    
        string StrCantidadPaginas = "";
        if (Model.CantidadPaginas.HasValue)
        {
            StrCantidadPaginas = Model.CantidadPaginas.Value.ToString();
        }

    
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n        <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 68 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Digitalizacion.cshtml"
       Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel { 
                Nombre = "Cantidad de Paginas", Alineacion = GarneRen.General.Entidades.Enums.WebUtils.WebUtilsAlineacionEnum.Centro, Valor = StrCantidadPaginas }));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n\r\n    </div>\r\n\r\n    <br />\r\n\r\n    \r\n    <div");

WriteLiteral(" style=\"text-align:center\"");

WriteLiteral(">\r\n\r\n");

            
            #line 77 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Digitalizacion.cshtml"
        
            string BackgroundColorBoton = "";
            string colorActivo = "#bd8317";
            string colorInactivo = "#8a8a8a";
        
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n        <div");

WriteLiteral(" style=\"display:inline-block\"");

WriteLiteral(">\r\n\r\n");

            
            #line 83 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Digitalizacion.cshtml"
            
            
            
            #line default
            #line hidden
            
            #line 84 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Digitalizacion.cshtml"
             if(Model.TieneFamilia1())
            { 
                BackgroundColorBoton = colorActivo; 
            }            
            else
            { 
                BackgroundColorBoton = colorInactivo; 
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("            ");

            
            #line 91 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Digitalizacion.cshtml"
       Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton
            {
                ID = "WebUtilsDetalleDespachoDescargarFamilia1",
                Texto = "Familia 1",
                Descripcion = "OM-Declaración, Sobre Contenedor",
                OnClick = "WebUtilsCerrarVentana();WebUtilsDespachoDescargarPdfDigitalizado(1);",
                BotonDescarga = true,
                divVentana = "divDespacho",
                TipoBoton = ParametrosTipoBotonEnum.IconoTexto4,
                DiseñoBoton = new ParametrosDiseño
                {
                    BackgroundColor = BackgroundColorBoton,
                    Color = "#ffffff",
                    FontSize = "16px"
                },
                DiseñoIcono = new ParametrosDiseño
                {
                    Color = "#ffffff",
                    IconoFontAwesome = "fas fa-file-download",
                    FontSize = "20px"
                }
            }));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" style=\"display:inline-block;padding-left:10px\"");

WriteLiteral(">\r\n");

            
            #line 110 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Digitalizacion.cshtml"
            
            
            
            #line default
            #line hidden
            
            #line 111 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Digitalizacion.cshtml"
             if (Model.TieneFamilia2())
            {
                BackgroundColorBoton = colorActivo;
            }
            else
            {
                BackgroundColorBoton = colorInactivo;
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("            ");

            
            #line 118 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Digitalizacion.cshtml"
       Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton
            {
                ID = "WebUtilsDetalleDespachoDescargarFamilia2",
                Texto = "Familia 2",
                Descripcion = "Fact. Comercial, Form. de valor",
                OnClick = "WebUtilsCerrarVentana();WebUtilsDespachoDescargarPdfDigitalizado(2);",
                BotonDescarga = true,
                divVentana = "divDespacho",
                TipoBoton = ParametrosTipoBotonEnum.IconoTexto4,
                DiseñoBoton = new ParametrosDiseño
                {
                    BackgroundColor = BackgroundColorBoton,
                    Color = "#ffffff",
                    FontSize = "16px"
                },
                DiseñoIcono = new ParametrosDiseño
                {
                    Color = "#ffffff",
                    IconoFontAwesome = "fas fa-file-download",
                    FontSize = "20px"
                }
            }));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" style=\"display:inline-block;padding-left:10px\"");

WriteLiteral(">\r\n");

            
            #line 137 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Digitalizacion.cshtml"
            
            
            
            #line default
            #line hidden
            
            #line 138 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Digitalizacion.cshtml"
             if (Model.TieneFamilia3())
            {
                BackgroundColorBoton = colorActivo;
            }
            else
            {
                BackgroundColorBoton = colorInactivo;
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("            ");

            
            #line 145 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Digitalizacion.cshtml"
       Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton
            {
                ID = "WebUtilsDetalleDespachoDescargarFamilia3",
                Texto = "Familia 3",
                Descripcion = "Conocimiento de Embarque",
                OnClick = "WebUtilsCerrarVentana();WebUtilsDespachoDescargarPdfDigitalizado(3);",
                BotonDescarga = true,
                divVentana = "divDespacho",
                TipoBoton = ParametrosTipoBotonEnum.IconoTexto4,
                DiseñoBoton = new ParametrosDiseño
                {
                    BackgroundColor = BackgroundColorBoton,
                    Color = "#ffffff",
                    FontSize = "16px"
                },
                DiseñoIcono = new ParametrosDiseño
                {
                    Color = "#ffffff",
                    IconoFontAwesome = "fas fa-file-download",
                    FontSize = "20px"
                }
            }));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" style=\"display:inline-block;padding-left:10px\"");

WriteLiteral(">\r\n");

            
            #line 164 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Digitalizacion.cshtml"
            
            
            
            #line default
            #line hidden
            
            #line 165 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Digitalizacion.cshtml"
             if (Model.TieneFamilia4())
            {
                BackgroundColorBoton = colorActivo;
            }
            else
            {
                BackgroundColorBoton = colorInactivo;
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("            ");

            
            #line 172 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Digitalizacion.cshtml"
       Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton
            {
                ID = "WebUtilsDetalleDespachoDescargarFamilia4",
                Texto = "Familia 4",
                Descripcion = "Cert. de Origen",
                OnClick = "WebUtilsCerrarVentana();WebUtilsDespachoDescargarPdfDigitalizado(4);",
                BotonDescarga = true,
                divVentana = "divDespacho",
                TipoBoton = ParametrosTipoBotonEnum.IconoTexto4,
                DiseñoBoton = new ParametrosDiseño
                {
                    BackgroundColor = BackgroundColorBoton,
                    Color = "#ffffff",
                    FontSize = "16px"
                },
                DiseñoIcono = new ParametrosDiseño
                {
                    Color = "#ffffff",
                    IconoFontAwesome = "fas fa-file-download",
                    FontSize = "20px"
                }
            }));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" style=\"display:inline-block;padding-left:10px\"");

WriteLiteral(">\r\n");

            
            #line 191 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Digitalizacion.cshtml"
            
            
            
            #line default
            #line hidden
            
            #line 192 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Digitalizacion.cshtml"
             if (Model.TieneFamilia5())
            {
                BackgroundColorBoton = colorActivo;
            }
            else
            {
                BackgroundColorBoton = colorInactivo;
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("            ");

            
            #line 199 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Digitalizacion.cshtml"
       Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton
            {
                ID = "WebUtilsDetalleDespachoDescargarFamilia5",
                Texto = "Familia 5",
                Descripcion = "Organismos, demas documentos",
                OnClick = "WebUtilsCerrarVentana();WebUtilsDespachoDescargarPdfDigitalizado(5);",
                BotonDescarga = true,
                divVentana = "divDespacho",
                TipoBoton = ParametrosTipoBotonEnum.IconoTexto4,
                DiseñoBoton = new ParametrosDiseño
                {
                    BackgroundColor = BackgroundColorBoton,
                    Color = "#ffffff",
                    FontSize = "16px"
                },
                DiseñoIcono = new ParametrosDiseño
                {
                    Color = "#ffffff",
                    IconoFontAwesome = "fas fa-file-download",
                    FontSize = "20px"
                }
            }));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n\r\n\r\n    </div>\r\n   \r\n    <div");

WriteLiteral(" style=\"padding-top:20px\"");

WriteLiteral(">\r\n\r\n        <div");

WriteLiteral(" class=\"UtilidadesDespachoEncabezadoSeccion\"");

WriteLiteral(">\r\n            Documentación Adicional\r\n        </div>\r\n\r\n        <br />\r\n\r\n");

            
            #line 224 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Digitalizacion.cshtml"
        
            var BotonesFilaDAD = new List<ParametrosVistaParcialBoton>();
            // Agregamos Boton Descargar
            GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton ParBoton = new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton();
            ParBoton.Texto = "Descargar";
            ParBoton.TipoBoton = ParametrosTipoBotonEnum.IconoTexto4;
            ParBoton.DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño();
            ParBoton.DiseñoBoton.BackgroundColor = "#bd8317";
            ParBoton.DiseñoBoton.Color = "#ffffff";
            ParBoton.DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño();
            ParBoton.DiseñoIcono.IconoFontAwesome = "fas fa-file-download";
            ParBoton.DiseñoIcono.Color = "#ffffff";
            ParBoton.divVentana = "divDespacho";
            ParBoton.FuncionClick = "WebUtilsDespachoDescargarPdfDigitalizadoDocumentacionAdicional";
            BotonesFilaDAD.Add(ParBoton);
        
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("        ");

            
            #line 246 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Digitalizacion.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Lista(), new ParametrosVistaParcialLista
         {
              ID = "UtilidadesDespachoDocumentacionAdicional",
              TipoObjeto = typeof(GarneRen.General.Entidades.Despacho.UtilidadesDespacho_DocumentacionAdicionalDigitalizacion),
              Objetos = Model.DocumentacionAdicionalDigitalizado.Cast<Object>().ToList(),
              MostrarBotonEliminar = false,
              MostrarBotonEliminarTodo = false,
              NombreIdentificador = "Documentacion Adicional",
              NombreIdentificadorPlural = "Documentaciones",
              BotonesFila = BotonesFilaDAD,
         }));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n    </div>\r\n\r\n\r\n</div>\r\n\r\n\r\n<div");

WriteAttribute("style", Tuple.Create(" style=\"", 9455), Tuple.Create("\"", 9527)
, Tuple.Create(Tuple.Create("", 9463), Tuple.Create("display:", 9463), true)
            
            #line 265 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Digitalizacion.cshtml"
, Tuple.Create(Tuple.Create("", 9471), Tuple.Create<System.Object, System.Int32>(NoDigiMostrar
            
            #line default
            #line hidden
, 9471), false)
, Tuple.Create(Tuple.Create("", 9495), Tuple.Create(";text-align:center;color:#808080", 9495), true)
);

WriteLiteral(">\r\n    \r\n    <br />\r\n    \r\n    <i");

WriteLiteral(" class=\"fas fa-info\"");

WriteLiteral(" style=\"font-size:30px;margin-bottom:10px\"");

WriteLiteral("></i>\r\n    <br />\r\n    Este despacho no esta digitalizado\r\n\r\n</div>");
        }
    }
}
#pragma warning restore 1591

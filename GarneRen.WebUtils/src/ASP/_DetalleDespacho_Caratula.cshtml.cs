namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;

#line default
#line hidden
    using GarneRen.General;
    using GarneRen.General.Entidades;
    using GarneRen.General.Entidades.Despacho;
    using GarneRen.General.Entidades.Enums.WebUtils;
    using GarneRen.General.Entidades.WebUtils;
    using GarneRen.WebUtils;
    using GarneRen.WebUtils.Entidades;
    using GarneRen.WebUtils.Entidades.Enums;
    using GarneRen.WebUtils.Entidades.Parametros;
    using GarneRen.WebUtils.Utils;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/UtilidadesDespacho/_DetalleDespacho_Caratula.cshtml")]
    public class _Views_UtilidadesDespacho__DetalleDespacho_Caratula_cshtml : System.Web.Mvc.WebViewPage<UtilidadesDespacho>
    {
        public _Views_UtilidadesDespacho__DetalleDespacho_Caratula_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");


WriteLiteral("\r\n<div>\r\n\r\n    <div");

WriteLiteral(" style=\"padding:10px;margin:10px;background-color:#eeeeee\"");

WriteLiteral(">\r\n        <table");

WriteLiteral(" style=\"margin:0px;width:100%\"");

WriteLiteral(">\r\n            <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n                <td");

WriteLiteral(" valign=\"top\"");

WriteLiteral(" style=\"width:20%;padding-right:10px\"");

WriteLiteral(">\r\n\r\n");

#line 14 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                    
                    string impoExpo = "";
                    if (Model.NombreImpoExpo == null || Model.NombreImpoExpo.Trim() == "")
                    {
                        impoExpo = Model.CuitImpoExpo;
                    }
                    else
                    {
                        impoExpo = Model.NombreImpoExpo;
                    }

                    string despachante = "";
                    if (Model.NombreDespachante == null || Model.NombreDespachante.Trim() == "")
                    {
                        despachante = Model.CuitDespachante;
                    }
                    else
                    {
                        despachante = Model.NombreDespachante;
                    }

                    

#line default
#line hidden
WriteLiteral("\r\n\r\n                    <div");

WriteLiteral(" style=\"padding-bottom:5px\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" style=\"color:#1aa7c1;font-weight:bold\"");

WriteLiteral(">\r\n                            Despachante\r\n                        </div>\r\n");

WriteLiteral("                        ");

#line 34 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                   Write(Model.NombreDespachante);

#line default
#line hidden
WriteLiteral("\r\n                        <div");

WriteLiteral(" style=\"font-size:10px;color:#808080\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

#line 36 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       Write(Model.CuitDespachante);

#line default
#line hidden
WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div");

WriteLiteral(" style=\"padding-bottom:5px\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" style=\"color:#1aa7c1;font-weight:bold\"");

WriteLiteral(">\r\n                            Importador/Exportador\r\n                        </div>\r\n");

WriteLiteral("                        ");

#line 44 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                   Write(Model.NombreImpoExpo);

#line default
#line hidden
WriteLiteral("\r\n                        <div");

WriteLiteral(" style=\"font-size:10px;color:#808080\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

#line 46 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       Write(Model.CuitImpoExpo);

#line default
#line hidden
WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div>\r\n                        <div");

WriteLiteral(" style=\"color:#1aa7c1;font-weight:bold\"");

WriteLiteral(">\r\n                            Comprador/Vendedor\r\n                        </div>\r\n");

WriteLiteral("                        ");

#line 52 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                   Write(Model.CompradorVendedor);

#line default
#line hidden
WriteLiteral("\r\n                    </div>\r\n\r\n                </td>\r\n                <td");

WriteLiteral(" valign=\"top\"");

WriteLiteral(" style=\"width:60%;padding-left:10px;padding-right:10px;border-left-style:solid;bor" +
"der-left-width:thin;border-left-color:#1aa7c1;border-right-style:solid;border-r" +
"ight-width:thin;border-right-color:#1aa7c1;text-align:center\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

#line 56 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
               Write(Html.Partial(
                WebUtilsVistasParciales.Campo(),
                new ParametrosVistaParcialCampo()
                {
                    ID = "txtUtilidadesDespachoIdentificadorPropio",
                    Nombre = "Identificador Propio",
                    Valor = Model.IdentificadorPropio,
                    Obligatorio = false,
                    Modificable = true,
                    Tipo = WebUtilsTipoCampoEnum.Texto,
                    Maximo = 50,
                    FuncionActualizar = "WebUtilsDespachoActualizarIdentificadorPropioReferencia"
                }
            ));

#line default
#line hidden
WriteLiteral("\r\n");

WriteLiteral("                    ");

#line 68 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
               Write(Html.Partial(
                WebUtilsVistasParciales.Campo(),
                new ParametrosVistaParcialCampo()
                {
                    ID = "txtUtilidadesDespachoReferencia",
                    Nombre = "Referencia",
                    Valor = Model.NroReferenciaInterna,
                    Obligatorio = false,
                    Modificable = true,
                    Tipo = WebUtilsTipoCampoEnum.Texto,
                    Maximo = 50,
                    FuncionActualizar = "WebUtilsDespachoActualizarIdentificadorPropioReferencia"
                }
            ));

#line default
#line hidden
WriteLiteral("\r\n                    <br />\r\n                    <br />\r\n                    <div");

WriteLiteral(" id=\"divCambiosGuardadosDetalleDespacho\"");

WriteLiteral(" style=\"text-align:center;display:none\"");

WriteLiteral(">\r\n                        <table");

WriteLiteral(" align=\"center\"");

WriteLiteral(" style=\"display:inline-block;color:#0aa51e\"");

WriteLiteral(">\r\n                            <tr>\r\n                                <td>\r\n                                    <i");

WriteLiteral(" class=\"fas fa-check-circle\"");

WriteLiteral(" style=\"font-size:30px\"");

WriteLiteral("></i>\r\n                                </td>\r\n                                <td");

WriteLiteral(" style=\"padding-left:10px\"");

WriteLiteral(">\r\n                                    Cambios guardados\r\n                                </td>\r\n                            </tr>\r\n                        </table>\r\n                    </div>\r\n                    <div");

WriteLiteral(" id=\"divGuardandoCambiosDetalleDespacho\"");

WriteLiteral(" style=\"text-align:center;display:none\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

#line 89 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                   Write(Html.Partial(
                        WebUtilsVistasParciales.MensajeCargando(),
                        new ParametrosVistaParcialMensajeCargando()
                    {
                        Mensaje = "Guardando Cambios",
                        Color = ColorEnum.Azul,
                        TipoIcono = TipoIconoCargandoEnum.IconoCargando12
                    }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                    </div>\r\n                </td>\r\n                <td");

WriteLiteral(" valign=\"top\"");

WriteLiteral(" style=\"width:20%;text-align:right\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" style=\"display:inline-block\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" style=\"padding-bottom:5px\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" style=\"color:#1aa7c1;font-weight:bold\"");

WriteLiteral(">\r\n                                Estado\r\n                            </div>\r\n");

WriteLiteral("                            ");

#line 103 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       Write(Model.EstadoDeclaracion);

#line default
#line hidden
WriteLiteral("\r\n                        </div>\r\n\r\n                        <div>\r\n                            <div");

WriteLiteral(" style=\"color:#1aa7c1;font-weight:bold\"");

WriteLiteral(">\r\n                                Canal\r\n                            </div>\r\n");

WriteLiteral("                            ");

#line 108 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       Write(Model.Canal);

#line default
#line hidden
WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n\r\n\r\n\r\n                </td>\r\n            </tr>\r\n\r\n        </table>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"margin:10px\"");

WriteLiteral(">\r\n\r\n        <table");

WriteLiteral(" style=\"width:100%;margin:0px\"");

WriteLiteral(">\r\n            <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n                <td");

WriteLiteral(" valign=\"top\"");

WriteLiteral(" style=\"width:50%\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"UtilidadesDespachoEncabezadoSeccion\"");

WriteLiteral(">\r\n                        Información General\r\n                    </div>\r\n\r\n                    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

#line 132 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                   Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Nro. Despacho",
                            Valor = Model.NroDespacho
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                    </div>\r\n\r\n                    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

#line 139 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                   Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Destinacion",
                            Valor = Model.Destinacion
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                    </div>\r\n\r\n                    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">                        \r\n");

#line 147 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                        
                        string fecha = "";
                        if(Model.FechaOficializacion != null)
                        {
                            fecha = Model.FechaOficializacion.Value.Day + "/" + Model.FechaOficializacion.Value.Month + "/" + Model.FechaOficializacion.Value.Year + " " + Model.FechaOficializacion.Value.Hour + ":" + Model.FechaOficializacion.Value.Minute + ":" + Model.FechaOficializacion.Value.Second;
                        }

#line default
#line hidden
WriteLiteral("\r\n");

WriteLiteral("                        ");

#line 153 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                   Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Fecha Oficializacion",
                            Valor = fecha
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                    </div>\r\n\r\n                    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

#line 162 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                   Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Aduana",
                            Valor = DatosGenericosUtils_Estaticos.ObtenerAduanaPorCodigo(Model.CodigoAduana)
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                    </div>\r\n\r\n                    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

#line 169 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                   Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Pais Origen/Destino",
                            Valor = DatosGenericosUtils_Estaticos.ObtenerPaisPorCodigoSIM(Model.CodigoPaisOrigenDestino)
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                    </div>\r\n\r\n                    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

#line 176 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                   Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Aduana Origen/Destino",
                            Valor = DatosGenericosUtils_Estaticos.ObtenerAduanaPorCodigo(Model.CodigoAduanaOrigenDestino)
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                    </div>\r\n\r\n\r\n                </td>\r\n                <td");

WriteLiteral(" valign=\"top\"");

WriteLiteral(">\r\n\r\n                    <div");

WriteLiteral(" style=\"margin-left:10px\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"UtilidadesDespachoEncabezadoSeccion\"");

WriteLiteral(">\r\n                            Transporte\r\n                        </div>\r\n                        <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

#line 191 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Nro. Reg. Manifiesto",
                            Valor = Model.NroRegManifiesto
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                        </div>\r\n\r\n                        <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

#line 198 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       
                        string fecha2 = "";
                        if (Model.FechaLlegadaTransporte != null)
                        {
                            fecha2 = Model.FechaLlegadaTransporte.Value.ToString();
                        }

#line default
#line hidden
WriteLiteral("\r\n");

WriteLiteral("                            ");

#line 205 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Fecha Llegada Transporte",
                            Valor = fecha2
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                        </div>\r\n\r\n                        <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

#line 212 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Pais Medio Transporte",
                            Valor = DatosGenericosUtils_Estaticos.ObtenerPaisPorCodigoSIM(Model.PaisMedioTransporte)
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                        </div>\r\n\r\n                        <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

#line 219 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "CUIT Transportista",
                            Valor = Model.CuitTransportista
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                        </div>\r\n\r\n                        <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

#line 226 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Nro. Guia",
                            Valor = Model.NroGuia
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                        </div>\r\n\r\n                        <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

#line 233 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Puerto Compania Aerea",
                            Valor = Model.PuertoCompaniaAerea
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                        </div>\r\n\r\n                        <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

#line 240 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Documento Transporte",
                            Valor = Model.DocumentoTransporte
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                        </div>\r\n\r\n                        <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

#line 247 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Transporte",
                            Valor = Model.Transporte
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                        </div>\r\n\r\n                        <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

#line 254 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Medio Transporte",
                            Valor = Model.MedioTransporte
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                        </div>\r\n\r\n                        <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

#line 261 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Agente de Transporte",
                            Valor = Model.AgenteTransporte
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                        </div>\r\n\r\n                    </div>\r\n\r\n                </td>\r\n            </tr>\r\n        </table>\r\n\r\n\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"margin:10px\"");

WriteLiteral(">\r\n        <table");

WriteLiteral(" style=\"margin:0px;width:100%\"");

WriteLiteral(">\r\n            <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n                <td");

WriteLiteral(" valign=\"top\"");

WriteLiteral(" style=\"width:50%\"");

WriteLiteral(">\r\n\r\n                    <div");

WriteLiteral(" class=\"UtilidadesDespachoEncabezadoSeccion\"");

WriteLiteral(">\r\n                        Montos y Cantidades\r\n                    </div>\r\n\r\n                 " +
"   ");

WriteLiteral("\r\n\r\n                    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

#line 292 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       
                        string FOB = "";
                        if (Model.MontoFOB != null)
                        {
                            FOB = Model.MontoFOB.Value.ToString();
                        }

#line default
#line hidden
WriteLiteral("\r\n");

WriteLiteral("                        ");

#line 298 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                   Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "FOB",
                            Valor = FOB,
                            SegundoValor = DatosGenericosUtils_Estaticos.ObtenerDivisaPorCodigo(Model.DivisaFOB),
                            IconoSegundoValor = new ParametrosDiseño() { IconoFontAwesome = "fas fa-coins" },
                            Alineacion = WebUtilsAlineacionEnum.Centrado
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                    </div>\r\n\r\n\r\n                    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n\r\n");

#line 314 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       
                        string Flete = "";
                        if (Model.MontoFlete != null)
                        {
                            Flete = Model.MontoFlete.Value.ToString();
                        }

#line default
#line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("                        ");

#line 320 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                   Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Flete",
                            Valor = Flete,
                            SegundoValor = DatosGenericosUtils_Estaticos.ObtenerDivisaPorCodigo(Model.DivisaFlete),
                            IconoSegundoValor = new ParametrosDiseño() { IconoFontAwesome = "fas fa-coins" },
                            Alineacion = WebUtilsAlineacionEnum.Centrado
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                    </div>\r\n\r\n                    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n\r\n");

#line 337 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       
                        string Seguro = "";
                        if (Model.MontoSeguro != null)
                        {
                            Seguro = Model.MontoSeguro.Value.ToString();
                        }

#line default
#line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("                        ");

#line 343 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                   Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Seguro",
                            Valor = Seguro,
                            SegundoValor = DatosGenericosUtils_Estaticos.ObtenerDivisaPorCodigo(Model.DivisaSeguro),
                            IconoSegundoValor = new ParametrosDiseño() { IconoFontAwesome = "fas fa-coins" },
                            Alineacion = WebUtilsAlineacionEnum.Centrado
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                    </div>\r\n\r\n\r\n                    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n\r\n");

#line 360 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       
                        string BaseImponible = "";
                        if (Model.BaseImponible != null)
                        {
                            BaseImponible = Model.BaseImponible.Value.ToString();
                        }

#line default
#line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("                        ");

#line 366 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                   Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Base Imponible",
                            Valor = BaseImponible,
                            Alineacion = WebUtilsAlineacionEnum.Centrado
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                    </div>\r\n\r\n");

#line 373 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                     
                        string PesoGuia = "";
                        if (Model.PesoGuia != null)
                        {
                            PesoGuia = Model.PesoGuia.ToString();
                        }

#line default
#line hidden
WriteLiteral("\r\n\r\n                    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

#line 379 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                   Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Peso Guia",
                            Valor = PesoGuia,
                            Alineacion = WebUtilsAlineacionEnum.Centrado
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                    </div>\r\n\r\n");

#line 386 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                     
                        string CotizacionPagos = "";
                        if (Model.CotizacionPagos != null)
                        {
                            CotizacionPagos = Model.CotizacionPagos.ToString();
                        }

#line default
#line hidden
WriteLiteral("\r\n\r\n                    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

#line 392 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                   Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Cotización Pagos",
                            Valor = CotizacionPagos,
                            Alineacion = WebUtilsAlineacionEnum.Centrado
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                    </div>\r\n\r\n                    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n\r\n");

#line 400 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       
                        string CantidadBultos = "";
                        if (Model.CantidadBultos != null)
                        {
                            CantidadBultos = Model.CantidadBultos.Value.ToString();
                        }

#line default
#line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("                        ");

#line 406 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                   Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Cantidad Bultos",
                            Valor = CantidadBultos
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                    </div>\r\n\r\n                </td>\r\n                <td");

WriteLiteral(" valign=\"top\"");

WriteLiteral(">\r\n\r\n                    <div");

WriteLiteral(" style=\"margin-left:10px\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"UtilidadesDespachoEncabezadoSeccion\"");

WriteLiteral(">\r\n                            Mas Información\r\n                        </div>\r\n\r\n  " +
"                      <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

#line 424 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Motivo Destinacion Suspensiva",
                            Valor = Model.MotivoDestinacionSuspensiva
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                        </div>\r\n\r\n                        <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n\r\n");

#line 431 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       
                        string CantidadDiasAutorizadosDestinacionSuspensiva = "";
                        if (Model.CantidadDiasAutorizadosDestinacionSuspensiva != null)
                        {
                            CantidadDiasAutorizadosDestinacionSuspensiva = Model.CantidadDiasAutorizadosDestinacionSuspensiva.Value.ToString();
                        }

#line default
#line hidden
WriteLiteral("\r\n\r\n\r\n");

WriteLiteral("                            ");

#line 439 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Dias Autorizados Destinacion Suspensiva",
                            Valor = CantidadDiasAutorizadosDestinacionSuspensiva
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                        </div>\r\n\r\n                        <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

#line 446 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Codigo Deposito",
                            Valor = Model.CodigoDeposito
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                        </div>\r\n\r\n                        <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n\r\n");

#line 453 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       
                        string fecha3 = "";
                        if (Model.FechaCierreVenta != null)
                        {
                            fecha3 = Model.FechaCierreVenta.Value.ToString();
                        }

#line default
#line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("                            ");

#line 459 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Fecha Cierre Venta",
                            Valor = fecha3
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                        </div>\r\n\r\n                        <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

#line 466 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Condicion Venta",
                            Valor = Model.CondicionVenta
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                        </div>\r\n\r\n                        <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

#line 473 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Codigo Tipo Procedimiento",
                            Valor = Model.CodigoTipoProcedimiento
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                        </div>\r\n\r\n\r\n                        <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

#line 481 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Marca Bultos",
                            Valor = Model.MarcaBultos
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                        </div>\r\n\r\n                        <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

#line 488 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Inscripto IVA",
                            Valor = Model.InscriptoIva
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                        </div>\r\n\r\n                        <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

#line 495 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Caratula.cshtml"
                       Write(Html.Partial(
                        WebUtilsVistasParciales.Label(),
                        new ParametrosVistaParcialLabel()
                        {
                            Nombre = "Declaración Sumaria",
                            Valor = Model.DeclaracionSumaria
                        }
                        ));

#line default
#line hidden
WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n\r\n\r\n\r\n                </td>\r\n            </tr>\r\n        </table>\r\n\r\n\r\n    </div>\r\n\r\n</div>");

        }
    }
}
#pragma warning restore 1591

namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using GarneRen.WebUtils.Entidades;
    
    using GarneRen.WebUtils;
    using GarneRen.WebUtils.Utils;
    using GarneRen.General;
    using GarneRen.General.Entidades;
    using GarneRen.WebUtils.Entidades.Parametros;
    using GarneRen.General.Entidades.Despacho;
    using GarneRen.General.Entidades.WebUtils;
    
    #line 5 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
    using GarneRen.WebUtils.Utils;
    
    #line 6 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
    using GarneRen.General;
    
    #line 7 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
    using GarneRen.General.Entidades;
    
    #line 8 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
    using GarneRen.WebUtils.Entidades.Parametros;
    
    #line 9 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
    using GarneRen.General.Entidades.Despacho;
    
    #line 10 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
    
    /// <summary>
    /// Despacho__DetalleDespachoEntregaAutorizada_cshtml
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.6.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Despacho/_DetalleDespachoEntregaAutorizada.cshtml")]
    public class _Views_Despacho__DetalleDespachoEntregaAutorizada_cshtml : System.Web.Mvc.WebViewPage<GarneRen.General.Entidades.Despacho.UtilidadesDespacho> {
        
        #line hidden
        
        public _Views_Despacho__DetalleDespachoEntregaAutorizada_cshtml() {
        }
        
        public override void Execute() {
WriteLiteral("<script>\r\n\r\n\r\n    function WebUtilsDespachoDescargarPdfOficializado() {\r\n        var Par" +
"ametros = {};\r\n\r\n        Parametros.NroDespacho = \'");

            
            #line 12 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
                              Write(Model.NroDespacho);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n        \r\n        DescargarArchivoPersonalizadoWebUtilsDespachoDescargarPdfOficiali" +
"zado(\'/WebUtilsDespacho/DescargarPDFOficializado\', Parametros, true);       \r\n  " +
"  }\r\n\r\n</script>\r\n\r\n\r\n\r\n<div");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n\r\n\r\n    <div");

WriteLiteral(" style=\"padding-bottom:10px\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" style=\"display:inline-block\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 18 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
       Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton() { ID = "WebUtilsDespachoDescargarPdfOficializado", Texto = "PDF Oficializado", OnClick = "WebUtilsDespachoDescargarPdfOficializado();", BotonDescarga = true, TipoBoton = ParametrosTipoBotonEnum.IconoTexto4, DiseñoBoton = new ParametrosDiseño() { BackgroundColor = "#1670aa", Color = "#ffffff", FontSize = "16px" }, DiseñoIcono = new ParametrosDiseño() { Color = "#ffffff", IconoFontAwesome = "fas fa-file-download", FontSize = "20px" }}));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n    </div>\r\n        \r\n        \r\n");

            
            #line 22 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
    
            
            #line default
            #line hidden
            
            #line 22 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
     var ListaTabs = new List<WebUtilsTab>();

            
            #line default
            #line hidden
            
            #line 23 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
    
            
            #line default
            #line hidden
            
            #line 23 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
     ListaTabs.Add(new WebUtilsTab() { ID = "tabDetalleDespachoCaratula", Activo = true, Nombre = "Caratula", div="divDetalleDespachoCaratula" });

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("    ");

            
            #line 25 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
Write(Html.Partial(WebUtilsVistasParciales.Tabs(), new ParametrosVistaParcialTabs() { ID = "tabsDetalleDespacho", Tabs = ListaTabs}));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n<div");

WriteLiteral(" id=\"divDetalleDespachoCaratula\"");

WriteLiteral(">\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

            
            #line 28 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
        

            
            #line default
            #line hidden
            
            #line 28 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
         var Despachante = "";

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 29 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
         if (Model.NombreDespachante == null || Model.NombreDespachante.Trim() == "")
        {
            Despachante = Model.CuitDespachante;
        }
        else
        {
            Despachante = Model.NombreDespachante;
        }

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");

            
            #line 37 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Despachante", Valor = Despachante }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

            
            #line 40 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
        

            
            #line default
            #line hidden
            
            #line 40 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
         var ImpoExpo = "";

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 41 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
         if (Model.NombreImpoExpo == null || Model.NombreImpoExpo.Trim() == "")
        {
            ImpoExpo = Model.CuitImpoExpo;
        }
        else
        {
            ImpoExpo = Model.NombreImpoExpo;
        }

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");

            
            #line 49 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Impo/Expo", Valor = ImpoExpo }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 52 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Destinacion", Valor = Model.Destinacion }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 55 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Aduana", Valor = DatosGenericosUtils_Estaticos.ObtenerAduanaPorCodigo(Model.CodigoAduana) }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 58 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Divisa FOB", Valor = Model.DivisaFOB }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

            
            #line 61 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
        

            
            #line default
            #line hidden
            
            #line 61 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
         var MontoFOB = "";

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 62 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
         if (Model.MontoFOB.HasValue)
        {
            MontoFOB = Model.MontoFOB.Value.ToString();
        }

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");

            
            #line 66 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Monto FOB", Valor = MontoFOB }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 69 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Divisa Flete", Valor = Model.DivisaFlete }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n\r\n");

            
            #line 72 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
    
            
            #line default
            #line hidden
            
            #line 72 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
     var MontoFlete = "";

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 73 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
     if (Model.MontoFlete.HasValue)
    {
        MontoFlete = Model.MontoFlete.Value.ToString();
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 78 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Monto Flete", Valor = MontoFlete }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 81 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Divisa Seguro", Valor = Model.DivisaSeguro }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n\r\n");

            
            #line 84 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
    
            
            #line default
            #line hidden
            
            #line 84 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
     var MontoSeguro = "";

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 85 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
     if (Model.MontoSeguro.HasValue)
    {
        MontoSeguro = Model.MontoSeguro.Value.ToString();
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n    \r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 90 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Monto Seguro", Valor = MontoSeguro }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 93 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Pais Origen/Destino", Valor = DatosGenericosUtils_Estaticos.ObtenerPaisPorCodigoSIM(Model.CodigoPaisOrigenDestino) }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 96 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Aduana Origen/Destino", Valor = DatosGenericosUtils_Estaticos.ObtenerAduanaPorCodigo(Model.CodigoAduanaOrigenDestino) }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 99 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Motivo Destinacion Suspensiva", Valor = Model.MotivoDestinacionSuspensiva }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n\r\n");

            
            #line 102 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
    

            
            #line default
            #line hidden
            
            #line 102 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
     var CantidadDias = "";

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 103 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
     if (Model.CantidadDiasAutorizadosDestinacionSuspensiva.HasValue)
    {
        CantidadDias = Model.CantidadDiasAutorizadosDestinacionSuspensiva.Value.ToString();
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n");

WriteLiteral("        ");

            
            #line 108 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Dias Autorizados Destinacion Suspensiva", Valor = CantidadDias }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 111 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Codigo Deposito", Valor = Model.CodigoDeposito }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n\r\n");

            
            #line 114 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
    

            
            #line default
            #line hidden
            
            #line 114 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
     var CierreVenta = "";

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 115 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
     if (Model.FechaCierreVenta.HasValue)
    {
        CierreVenta = Model.FechaCierreVenta.Value.ToString();
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("        ");

            
            #line 119 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Fecha Cierre Venta", Valor = CierreVenta }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 122 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Condicion Venta", Valor = Model.CondicionVenta }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 125 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Codigo Tipo Procedimiento", Valor = Model.CodigoTipoProcedimiento }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n\r\n");

            
            #line 128 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
    

            
            #line default
            #line hidden
            
            #line 128 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
     var BaseImponible = "";

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 129 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
     if (Model.BaseImponible.HasValue)
    {
        BaseImponible = Model.BaseImponible.Value.ToString();
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("        ");

            
            #line 133 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Base Imponible", Valor = BaseImponible }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 136 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Estado", Valor = Model.EstadoDeclaracion }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 139 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Nro. Reg. Manifiesto", Valor = Model.NroRegManifiesto }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 142 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Documento Transporte", Valor = Model.DocumentoTransporte }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n\r\n");

            
            #line 145 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
    

            
            #line default
            #line hidden
            
            #line 145 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
     var CantidadBultos = "";

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 146 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
     if (Model.CantidadBultos.HasValue)
    {
        CantidadBultos = Model.CantidadBultos.Value.ToString();
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("        ");

            
            #line 150 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Cantidad Bultos", Valor = CantidadBultos }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 153 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Agente de Transporte", Valor = Model.AgenteTransporte }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 156 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Medio Transporte", Valor = Model.MedioTransporte }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 159 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Marca Bultos", Valor = Model.MarcaBultos }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 162 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Transporte", Valor = Model.Transporte }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 165 "..\..\Views\Despacho\_DetalleDespachoEntregaAutorizada.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Inscripto IVA", Valor = Model.InscriptoIva }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n</div>\r\n\r\n</div>\r\n\r\n    \r\n\r\n");

        }
    }
}
#pragma warning restore 1591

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
    
    #line 5 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
    using GarneRen.WebUtils.Utils;
    
    #line 6 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
    using GarneRen.General;
    
    #line 7 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
    using GarneRen.General.Entidades;
    
    #line 8 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
    using GarneRen.WebUtils.Entidades.Parametros;
    
    #line 9 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
    using GarneRen.General.Entidades.Despacho;
    
    #line 10 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
    
    /// <summary>
    /// Despacho__DetalleDespacho_cshtml
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Despacho/_DetalleDespacho.cshtml")]
    public class _Views_Despacho__DetalleDespacho_cshtml : System.Web.Mvc.WebViewPage<GarneRen.General.Entidades.Despacho.UtilidadesDespacho> {
        
        #line hidden
        
        public _Views_Despacho__DetalleDespacho_cshtml() {
        }
        
        public override void Execute() {
WriteLiteral("\r\n");

WriteLiteral("\r\n<script>\r\n\r\n\r\n    function WebUtilsDespachoDescargarPdfOficializado() {\r\n        var " +
"Parametros = {};\r\n\r\n        Parametros.NroDespacho = \'");

            
            #line 13 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
                              Write(Model.NroDespacho);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n        \r\n        DescargarArchivoPersonalizadoWebUtilsDespachoDescargarPdfOficiali" +
"zado(\'/WebUtilsDespacho/DescargarPDFOficializado\', Parametros, true);       \r\n  " +
"  }\r\n\r\n</script>\r\n\r\n\r\n\r\n\r\n<div");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n\r\n\r\n    <div");

WriteLiteral(" style=\"padding-bottom:10px\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" style=\"display:inline-block\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 19 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
       Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton() { ID = "WebUtilsDespachoDescargarPdfOficializado", Texto = "PDF Oficializado", OnClick = "WebUtilsDespachoDescargarPdfOficializado();", BotonDescarga = true, TipoBoton = ParametrosTipoBotonEnum.IconoTexto4, DiseñoBoton = new ParametrosDiseño() { BackgroundColor = "#1670aa", Color = "#ffffff", FontSize = "16px" }, DiseñoIcono = new ParametrosDiseño() { Color = "#ffffff", IconoFontAwesome = "fas fa-file-download", FontSize = "20px" }}));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n    </div>\r\n        \r\n        \r\n\r\n");

            
            #line 23 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
    
            
            #line default
            #line hidden
            
            #line 23 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
     var ListaTabs = new List<WebUtilsTab>();

            
            #line default
            #line hidden
            
            #line 24 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
    
            
            #line default
            #line hidden
            
            #line 24 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
     ListaTabs.Add(new WebUtilsTab() { ID = "tabDetalleDespachoCaratula", Activo = true, Nombre = "Caratula", div="divDetalleDespachoCaratula" });

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n");

WriteLiteral("    ");

            
            #line 26 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
Write(Html.Partial(WebUtilsVistasParciales.Tabs(), new ParametrosVistaParcialTabs() { ID = "tabsDetalleDespacho", Tabs = ListaTabs}));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n<div");

WriteLiteral(" id=\"divDetalleDespachoCaratula\"");

WriteLiteral(">\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

            
            #line 29 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
        

            
            #line default
            #line hidden
            
            #line 29 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
         var Despachante = "";

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 30 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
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

            
            #line 38 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Despachante", Valor = Despachante }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

            
            #line 41 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
        

            
            #line default
            #line hidden
            
            #line 41 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
         var ImpoExpo = "";

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 42 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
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

            
            #line 50 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Impo/Expo", Valor = ImpoExpo }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 53 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Destinacion", Valor = Model.Destinacion }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 56 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Aduana", Valor = DatosGenericosUtils_Estaticos.ObtenerAduanaPorCodigo(Model.CodigoAduana) }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 59 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Divisa FOB", Valor = Model.DivisaFOB }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

            
            #line 62 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
        

            
            #line default
            #line hidden
            
            #line 62 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
         var MontoFOB = "";

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 63 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
         if (Model.MontoFOB.HasValue)
        {
            MontoFOB = Model.MontoFOB.Value.ToString();
        }

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");

            
            #line 67 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Monto FOB", Valor = MontoFOB }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 70 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Divisa Flete", Valor = Model.DivisaFlete }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n\r\n");

            
            #line 73 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
    
            
            #line default
            #line hidden
            
            #line 73 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
     var MontoFlete = "";

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 74 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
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

            
            #line 79 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Monto Flete", Valor = MontoFlete }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 82 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Divisa Seguro", Valor = Model.DivisaSeguro }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n\r\n");

            
            #line 85 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
    
            
            #line default
            #line hidden
            
            #line 85 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
     var MontoSeguro = "";

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 86 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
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

            
            #line 91 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Monto Seguro", Valor = MontoSeguro }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 94 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Pais Origen/Destino", Valor = DatosGenericosUtils_Estaticos.ObtenerPaisPorCodigoSIM(Model.CodigoPaisOrigenDestino) }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 97 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Aduana Origen/Destino", Valor = DatosGenericosUtils_Estaticos.ObtenerAduanaPorCodigo(Model.CodigoAduanaOrigenDestino) }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 100 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Motivo Destinacion Suspensiva", Valor = Model.MotivoDestinacionSuspensiva }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n\r\n");

            
            #line 103 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
    

            
            #line default
            #line hidden
            
            #line 103 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
     var CantidadDias = "";

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 104 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
     if (Model.CantidadDiasAutorizadosDestinacionSuspensiva.HasValue)
    {
        CantidadDias = Model.CantidadDiasAutorizadosDestinacionSuspensiva.Value.ToString();
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n");

WriteLiteral("        ");

            
            #line 109 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Dias Autorizados Destinacion Suspensiva", Valor = CantidadDias }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 112 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Codigo Deposito", Valor = Model.CodigoDeposito }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n\r\n");

            
            #line 115 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
    

            
            #line default
            #line hidden
            
            #line 115 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
     var CierreVenta = "";

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 116 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
     if (Model.FechaCierreVenta.HasValue)
    {
        CierreVenta = Model.FechaCierreVenta.Value.ToString();
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("        ");

            
            #line 120 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Fecha Cierre Venta", Valor = CierreVenta }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 123 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Condicion Venta", Valor = Model.CondicionVenta }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 126 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Codigo Tipo Procedimiento", Valor = Model.CodigoTipoProcedimiento }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n\r\n");

            
            #line 129 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
    

            
            #line default
            #line hidden
            
            #line 129 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
     var BaseImponible = "";

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 130 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
     if (Model.BaseImponible.HasValue)
    {
        BaseImponible = Model.BaseImponible.Value.ToString();
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("        ");

            
            #line 134 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Base Imponible", Valor = BaseImponible }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 137 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Estado", Valor = Model.EstadoDeclaracion }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 140 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Nro. Reg. Manifiesto", Valor = Model.NroRegManifiesto }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 143 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Documento Transporte", Valor = Model.DocumentoTransporte }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n\r\n");

            
            #line 146 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
    

            
            #line default
            #line hidden
            
            #line 146 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
     var CantidadBultos = "";

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 147 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
     if (Model.CantidadBultos.HasValue)
    {
        CantidadBultos = Model.CantidadBultos.Value.ToString();
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("        ");

            
            #line 151 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Cantidad Bultos", Valor = CantidadBultos }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 154 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Agente de Transporte", Valor = Model.AgenteTransporte }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 157 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Medio Transporte", Valor = Model.MedioTransporte }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 160 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Marca Bultos", Valor = Model.MarcaBultos }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 163 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Transporte", Valor = Model.Transporte }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" style=\"display:inline-block;margin:5px;vertical-align:top\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line 166 "..\..\Views\Despacho\_DetalleDespacho.cshtml"
   Write(Html.Partial(WebUtilsVistasParciales.Label(), new ParametrosVistaParcialLabel() { Nombre = "Inscripto IVA", Valor = Model.InscriptoIva }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n</div>\r\n\r\n</div>\r\n\r\n    \r\n\r\n");

        }
    }
}
#pragma warning restore 1591

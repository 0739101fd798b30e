#pragma warning disable 1591

namespace ASP
{
    #line 1 "G:/CODIGO/UTILIDADES_WEB/GarneRen.WebUtils/Vistas/Shared/_InformacionAplicacionLogin.cshtml"
    using System;
    
    #line default
    #line hidden
    
    #line 2 "G:/CODIGO/UTILIDADES_WEB/GarneRen.WebUtils/Vistas/Shared/_InformacionAplicacionLogin.cshtml"
    using System.Collections.Generic;
    
    #line default
    #line hidden
    
    #line 3 "G:/CODIGO/UTILIDADES_WEB/GarneRen.WebUtils/Vistas/Shared/_InformacionAplicacionLogin.cshtml"
    
    #line default
    #line hidden
    
    #line 4 "G:/CODIGO/UTILIDADES_WEB/GarneRen.WebUtils/Vistas/Shared/_InformacionAplicacionLogin.cshtml"
    
    #line default
    #line hidden
    
    #line 5 "G:/CODIGO/UTILIDADES_WEB/GarneRen.WebUtils/Vistas/Shared/_InformacionAplicacionLogin.cshtml"
    
    #line default
    #line hidden
    
    #line 6 "G:/CODIGO/UTILIDADES_WEB/GarneRen.WebUtils/Vistas/Shared/_InformacionAplicacionLogin.cshtml"
    
    #line default
    #line hidden
    
    #line 7 "G:/CODIGO/UTILIDADES_WEB/GarneRen.WebUtils/Vistas/Shared/_InformacionAplicacionLogin.cshtml"
    
    #line default
    #line hidden
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    
    #line 8 "G:/CODIGO/UTILIDADES_WEB/GarneRen.WebUtils/Vistas/Shared/_InformacionAplicacionLogin.cshtml"
    using GarneRen.General.Entidades.Login;
    
    #line default
    #line hidden
    
    #line 9 "G:/CODIGO/UTILIDADES_WEB/GarneRen.WebUtils/Vistas/Shared/_InformacionAplicacionLogin.cshtml"
    
    #line default
    #line hidden
    
    #line 10 "G:/CODIGO/UTILIDADES_WEB/GarneRen.WebUtils/Vistas/Shared/_InformacionAplicacionLogin.cshtml"
    using GarneRen.WebUtils.Entidades.Parametros;
    
    #line default
    #line hidden
    
    #line 11 "G:/CODIGO/UTILIDADES_WEB/GarneRen.WebUtils/Vistas/Shared/_InformacionAplicacionLogin.cshtml"
    
    #line default
    #line hidden
    
    #line 12 "G:/CODIGO/UTILIDADES_WEB/GarneRen.WebUtils/Vistas/Shared/_InformacionAplicacionLogin.cshtml"
    
    #line default
    #line hidden
    
    #line 13 "G:/CODIGO/UTILIDADES_WEB/GarneRen.WebUtils/Vistas/Shared/_InformacionAplicacionLogin.cshtml"
    using GarneRen.General.Entidades;
    
    #line default
    #line hidden
    
    #line 14 "G:/CODIGO/UTILIDADES_WEB/GarneRen.WebUtils/Vistas/Shared/_InformacionAplicacionLogin.cshtml"
    using GarneRen.General;
    
    #line default
    #line hidden
    
    #line 15 "G:/CODIGO/UTILIDADES_WEB/GarneRen.WebUtils/Vistas/Shared/_InformacionAplicacionLogin.cshtml"
    using GarneRen.General.Sesion;
    
    #line default
    #line hidden
    
    #line 16 "G:/CODIGO/UTILIDADES_WEB/GarneRen.WebUtils/Vistas/Shared/_InformacionAplicacionLogin.cshtml"
    
    #line default
    #line hidden
    
    #line 17 "G:/CODIGO/UTILIDADES_WEB/GarneRen.WebUtils/Vistas/Shared/_InformacionAplicacionLogin.cshtml"
    using System.Collections.Generic;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_InformacionAplicacionLogin.cshtml")]
    public class _Views_Shared__InformacionAplicacionLogin_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialInformacionAplicacionLogin>
    {
        public _Views_Shared__InformacionAplicacionLogin_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<style>\r\n\r\n    .divAplicacion{\r\n        width:100%;\r\n        color:#ffffff;\r\n        padding:7px;\r\n        border-top-left-radius:10px;\r\n    }\r\n\r\n    .divAplicacionDespachos{\r\n        background-color:#080d48;\r\n    }\r\n\r\n</style>\r\n\r\n");



            #line 30 "G:/CODIGO/UTILIDADES_WEB/GarneRen.WebUtils/Vistas/Shared/_InformacionAplicacionLogin.cshtml"
  
    string aplicacionNombre = "";
    string aplicacionIconoClase = null;
    string aplicacionIconoTexto = null;
    string aplicacionColorTexto = "";
    string aplicacionColorIcono = "";

    List<string> listaAplicacionBeneficios = new List<string>();

    if (Model.Aplicacion == UtilidadesAplicacionEnum.SIM)
    {
        aplicacionNombre = "Despachos";
        aplicacionIconoClase = "fas fa-folder";
        aplicacionColorTexto = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.SIM);
        aplicacionColorIcono = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.SIM);
        listaAplicacionBeneficios.Add("Visualización de Despachos");
        listaAplicacionBeneficios.Add("Garantías");
        listaAplicacionBeneficios.Add("Reintegros");
        listaAplicacionBeneficios.Add("Finanzas");
        listaAplicacionBeneficios.Add("Depositos y Afectaciones");
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.ClientesWeb)
    {
        aplicacionNombre = "Oficina Virtual";
        aplicacionIconoClase = "fas fa-file-alt";
        aplicacionColorTexto = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.ClientesWeb);
        aplicacionColorIcono = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.ClientesWeb);
        listaAplicacionBeneficios.Add("Visualización de Facturas");
        listaAplicacionBeneficios.Add("Visualización de Recibos");
        listaAplicacionBeneficios.Add("Chat con nuestra mesa de ayudas");
        listaAplicacionBeneficios.Add("Subir comprobante de pago");
        listaAplicacionBeneficios.Add("Probar y medir su servicio");
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.Login)
    {
        aplicacionNombre = "Login";
        aplicacionIconoClase = "fas fa-users";
        aplicacionColorTexto = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.Login);
        aplicacionColorIcono = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.Login);
        listaAplicacionBeneficios.Add("Administración de Usuarios");
        listaAplicacionBeneficios.Add("Administración de Clientes");
        listaAplicacionBeneficios.Add("Administración de Organizaciones");
        listaAplicacionBeneficios.Add("Administración de Importadores/Exportadores");
        listaAplicacionBeneficios.Add("Administración de Despachantes");
        listaAplicacionBeneficios.Add("Administración de Aplicaciones");
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.PrivenexDrive)
    {
        aplicacionNombre = "Privenex Drive";
        aplicacionIconoClase = "fas fa-cloud";
        aplicacionColorTexto = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.PrivenexDrive);
        aplicacionColorIcono = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.PrivenexDrive);
        listaAplicacionBeneficios.Add("Subida de Documentos");
        listaAplicacionBeneficios.Add("Administración de Documentos en Carpetas");
        listaAplicacionBeneficios.Add("Configuración dinámica de Campos de Documentos");
        listaAplicacionBeneficios.Add("Generador de PDF");
        listaAplicacionBeneficios.Add("Firma Digital de Documentos");
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.Herramientas)
    {
        aplicacionNombre = "Herramientas";
        aplicacionIconoClase = "fas fa-wrench";
        aplicacionColorTexto = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.Herramientas);
        aplicacionColorIcono = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.Herramientas);
        listaAplicacionBeneficios.Add("Procesador de RET");        
        listaAplicacionBeneficios.Add("Formularios");
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.Utilidades)
    {
        aplicacionNombre = "Utilidades";
        aplicacionIconoClase = "fab fa-whmcs";
        aplicacionColorTexto = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.Utilidades);
        aplicacionColorIcono = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.Utilidades);
        listaAplicacionBeneficios.Add("Tareas");
        listaAplicacionBeneficios.Add("Envio de Mails");
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.AudioAnalysis)
    {
        aplicacionNombre = "Analisis Musical";
        aplicacionIconoClase = "fas fa-music";
        aplicacionColorTexto = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.AudioAnalysis);
        aplicacionColorIcono = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.AudioAnalysis);
        listaAplicacionBeneficios.Add("Analisis de una obra");
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.ZaltanoAdvanced)
    {
        aplicacionNombre = "Zaltano Advanced";
        aplicacionIconoClase = "fas fa-ship";
        aplicacionColorTexto = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.ZaltanoAdvanced);
        aplicacionColorIcono = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.ZaltanoAdvanced);
        listaAplicacionBeneficios.Add("Carga de provisorios");
        listaAplicacionBeneficios.Add("Validación de despachos");
        listaAplicacionBeneficios.Add("Oficialización de despachos");
        listaAplicacionBeneficios.Add("Modificación masiva de datos de un despacho");
        listaAplicacionBeneficios.Add("Automatizacion de respuestas");
    }
    else if(Model.Aplicacion == UtilidadesAplicacionEnum.SIMCabina)
    {
        aplicacionNombre = "Cabinas SIM";
        aplicacionIconoClase = "fas fa-desktop";
        aplicacionColorTexto = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.SIMCabina);
        aplicacionColorIcono = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.SIMCabina);
        listaAplicacionBeneficios.Add("Acceso remoto a maquinas con Sistema Rensatix");
        listaAplicacionBeneficios.Add("Sistema Rensatix disponible para capacitaciones");
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.AplicacionClasifica)
    {
        aplicacionNombre = "Clasifica";
        aplicacionIconoClase = "fas fa-book";
        aplicacionColorTexto = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.AplicacionClasifica);
        aplicacionColorIcono = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.AplicacionClasifica);
        listaAplicacionBeneficios.Add("Nomenclador (NCM - ALADI - TRAM - Rancho - REM)");
        listaAplicacionBeneficios.Add("Legislación y Jurisprudencia");
        listaAplicacionBeneficios.Add("Incoterms");
        listaAplicacionBeneficios.Add("Presupuestos, Calculo de container");
        listaAplicacionBeneficios.Add("Estadisticas");
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.FirmaDigitalCertificados)
    {
        aplicacionNombre = "Firma Digital";
        aplicacionIconoClase = "fas fa-certificate";
        aplicacionColorTexto = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.FirmaDigitalCertificados);
        aplicacionColorIcono = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.FirmaDigitalCertificados);
        listaAplicacionBeneficios.Add("Certificados");
        listaAplicacionBeneficios.Add("Usuarios");
        listaAplicacionBeneficios.Add("Empresas");
    }
    else if(Model.Aplicacion == UtilidadesAplicacionEnum.AplicacionPostSim)
    {
        aplicacionNombre = "Post Rensatix";
        aplicacionIconoClase = "fas fa-truck-loading";
        aplicacionColorTexto = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.AplicacionPostSim);
        aplicacionColorIcono = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.AplicacionPostSim);
        listaAplicacionBeneficios.Add("Despachos");
        listaAplicacionBeneficios.Add("Novedades");
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.FirmaDigitalAdministradorFirmador)
    {
        aplicacionNombre = "Administración Firmador";
        aplicacionIconoClase = "fas fa-pen-nib";
        aplicacionColorTexto = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.FirmaDigitalAdministradorFirmador);
        aplicacionColorIcono = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.FirmaDigitalAdministradorFirmador);
        listaAplicacionBeneficios.Add("Registro de Firmas");
        listaAplicacionBeneficios.Add("Administración de Empresas");
    }
    else if (Model.Aplicacion == UtilidadesAplicacionEnum.SuscriptorCertificados)
    {
        aplicacionNombre = "Suscriptores";
        aplicacionIconoClase = "fas fa-certificate";
        aplicacionColorTexto = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.SuscriptorCertificados);
        aplicacionColorIcono = AplicacionUtils.ObtenerColorHexadecimal(UtilidadesAplicacionEnum.SuscriptorCertificados);
        listaAplicacionBeneficios.Add("Solicitudes de emisión");
        listaAplicacionBeneficios.Add("Certificados");
        
    }
      

#line default
#line hidden
WriteLiteral("\r\n\r\n\r\n<div");

WriteLiteral(" class=\"divAplicacion\"");

WriteAttribute("style", Tuple.Create(" style=\"", 9719), Tuple.Create("\"", 9764)
, Tuple.Create(Tuple.Create("", 9727), Tuple.Create("background-color:", 9727), true)
, Tuple.Create(Tuple.Create("", 9744), Tuple.Create<System.Object, System.Int32>(aplicacionColorTexto
, 9744), false)
, Tuple.Create(Tuple.Create("", 9763), Tuple.Create(";", 9763), true));

WriteLiteral(">\r\n    <table>\r\n        <tr>\r\n            <td>\r\n");



                
            #line 155 "G:/CODIGO/UTILIDADES_WEB/GarneRen.WebUtils/Vistas/Shared/_InformacionAplicacionLogin.cshtml"
                 if (aplicacionIconoTexto != null)
                {

            
            #line default
            #line hidden
WriteLiteral("                        <i");

WriteLiteral(" class=\"material-icons\"");

WriteLiteral(" style=\"font-size:30px\"");

WriteLiteral(">");



            
            #line 157 "G:/CODIGO/UTILIDADES_WEB/GarneRen.WebUtils/Vistas/Shared/_InformacionAplicacionLogin.cshtml"
                                                      Write(aplicacionIconoTexto);

            
            #line default
            #line hidden
WriteLiteral("</i>\r\n");



            
            #line 158 "G:/CODIGO/UTILIDADES_WEB/GarneRen.WebUtils/Vistas/Shared/_InformacionAplicacionLogin.cshtml"
                }
                else if(aplicacionIconoClase != null)
                {

            
            #line default
            #line hidden
WriteLiteral("                        <i");

WriteAttribute("class", Tuple.Create(" class=\"", 10123), Tuple.Create("\"", 10150)
, Tuple.Create(Tuple.Create("", 10131), Tuple.Create<System.Object, System.Int32>(aplicacionIconoClase
, 10131), false)
);

WriteLiteral(" style=\"font-size:30px\"");

WriteLiteral("></i>\r\n");



            
            #line 160 "G:/CODIGO/UTILIDADES_WEB/GarneRen.WebUtils/Vistas/Shared/_InformacionAplicacionLogin.cshtml"
                }

            
            #line default
            #line hidden
WriteLiteral("\r\n                \r\n            </td>\r\n            <td");

WriteLiteral(" style=\"padding-left:10px\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");



            
            #line 164 "G:/CODIGO/UTILIDADES_WEB/GarneRen.WebUtils/Vistas/Shared/_InformacionAplicacionLogin.cshtml"
           Write(aplicacionNombre);

            
            #line default
            #line hidden
WriteLiteral("\r\n            </td>\r\n        </tr>\r\n    </table>\r\n\r\n</div>\r\n\r\n<br />\r\n\r\n<div");

WriteLiteral(" style=\"padding-left:15px\"");

WriteLiteral(">\r\n\r\n    <table>\r\n");



            
            #line 176 "G:/CODIGO/UTILIDADES_WEB/GarneRen.WebUtils/Vistas/Shared/_InformacionAplicacionLogin.cshtml"
             foreach (string beneficio in listaAplicacionBeneficios)
            {

            
            #line default
            #line hidden
WriteLiteral("                <tr>\r\n                    <td");

WriteLiteral(" style=\"padding-top:5px\"");

WriteLiteral(">\r\n                        <i");

WriteLiteral(" class=\"fas fa-circle\"");

WriteAttribute("style", Tuple.Create(" style=\"", 10650), Tuple.Create("\"", 10691)
, Tuple.Create(Tuple.Create("", 10658), Tuple.Create("font-size:12px;color:", 10658), true)
, Tuple.Create(Tuple.Create("", 10679), Tuple.Create<System.Object, System.Int32>(aplicacionColorIcono
, 10679), false)
);

WriteLiteral("></i>\r\n                    </td>\r\n                    <td");

WriteLiteral(" style=\"padding-left:10px;padding-top:7px\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");



            
            #line 181 "G:/CODIGO/UTILIDADES_WEB/GarneRen.WebUtils/Vistas/Shared/_InformacionAplicacionLogin.cshtml"
                   Write(beneficio);

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </td>\r\n                </tr>\r\n");



            
            #line 184 "G:/CODIGO/UTILIDADES_WEB/GarneRen.WebUtils/Vistas/Shared/_InformacionAplicacionLogin.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n        \r\n    </table>\r\n\r\n</div>\r\n\r\n\r\n<div");

WriteLiteral(" id=\"divInformacionAplicacionSolicitarInformacion\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n\r\n\r\n\r\n</div>\r\n\r\n");

        }
    }
}

#pragma warning restore 1591

#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Data.SqlClient;

    using System.IO;
    using System.Web;
    using System.Web.Configuration;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.WebPages;
    using GarneRen.General.Entidades;
    using GarneRen.WebUtils.Entidades.Enums;
    using GarneRen.WebUtils.Entidades.Parametros;
    using GarneRen.WebUtils.Utils;
    
    #line 2 "..\..\Views\Shared\_WebUtilsGoogleAuthenticator.cshtml"
    using GarneRen.General.Entidades.Enums;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_WebUtilsGoogleAuthenticator.cshtml")]
    public class _Views_Shared__WebUtilsGoogleAuthenticator_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialWebUtilsGoogleAuthenticator>
    {
        public _Views_Shared__WebUtilsGoogleAuthenticator_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

 
WriteLiteral("\r\n<style>\r\n\r\n    .ContenedorGoogleAuthenticator{\r\n        background-color:#f3f3f3" +
";\r\n        padding:20px;\r\n        border-radius:10px;\r\n    }\r\n\r\n    .TituloGoogleAu" +
"thenticator{\r\n        font-size:18px;\r\n        color:#82b3cc;\r\n    }\r\n\r\n</style>\r\n\r" +
"\n\r\n<script>\r\n\r\n    var GoogleAuthenticatorValidado");

Write(Model.ID);

WriteLiteral(" = false;\r\n\r\n    $(document).ready(function () {\r\n\r\n        ObtenerGoogleAuthentica" +
"tor_");

Write(Model.ID);

WriteLiteral("(false);\r\n\r\n    });\r\n\r\n    function InicializarGoogleAuthenticator_");

Write(Model.ID);

WriteLiteral("() {\r\n\r\n        ObtenerGoogleAuthenticator_");

Write(Model.ID);

WriteLiteral("(true);\r\n\r\n    }\r\n\r\n    function ObtenerGoogleAuthenticator_");

Write(Model.ID);

WriteLiteral("(Regenerar) {\r\n\r\n        MostrarGoogleAuthenticatorCargando_");

Write(Model.ID);

WriteLiteral("();\r\n\r\n        divCargandoGoogleAuthenticator_");

Write(Model.ID);

WriteLiteral(".style.display = \'block\';\r\n\r\n\r\n        var Parametros = {};\r\n\r\n        Pa" +
"rametros.CodigoUnicoIdentificacion = \'");

Write(Model.CodigoUnicoIdentificacion);

WriteLiteral("\';\r\n        Parametros.EmisorID = ");

Write((int)Model.Emisor);

WriteLiteral(";\r\n        Parametros.Regenerar = Regenerar;\r\n\r\n        NavegarAjax(\'/WebUtils" +
"Login/ObtenerGoogleAuthenticator\', Parametros, function (Authenticator) {\r\n\r\n    " +
"        if (Authenticator != null && !Authenticator.Nuevo) {\r\n                Mo" +
"strarGoogleAuthenticatorConfigurado_");

Write(Model.ID);

WriteLiteral("();\r\n            } else {\r\n                MostrarGoogleAuthenticatorConfiguraci" +
"on_");

Write(Model.ID);

WriteLiteral("(Authenticator);\r\n            }\r\n\r\n\r\n        });\r\n\r\n    }\r\n\r\n    function MostrarG" +
"oogleAuthenticatorCargando_");

Write(Model.ID);

WriteLiteral("() {\r\n        divCargandoGoogleAuthenticator_");

Write(Model.ID);

WriteLiteral(".style.display = \'block\';\r\n        divConfiguracionGoogleAuthenticator_");

Write(Model.ID);

WriteLiteral(".style.display = \'none\';\r\n        divGoogleAuthenticatorConfigurado_");

Write(Model.ID);

WriteLiteral(".style.display = \'none\';\r\n        divGoogleAuthenticatorValido_");

Write(Model.ID);

WriteLiteral(".style.display = \'none\';\r\n\r\n        GoogleAuthenticatorValidado");

Write(Model.ID);

WriteLiteral(" = false;\r\n\r\n    }\r\n\r\n    function MostrarGoogleAuthenticatorConfiguracion_");

Write(Model.ID);

WriteLiteral("(Authenticator) {\r\n        divCargandoGoogleAuthenticator_");

Write(Model.ID);

WriteLiteral(".style.display = \'none\';\r\n        divConfiguracionGoogleAuthenticator_");

Write(Model.ID);

WriteLiteral(".style.display = \'block\';\r\n        divGoogleAuthenticatorConfigurado_");

Write(Model.ID);

WriteLiteral(".style.display = \'none\';\r\n        divGoogleAuthenticatorValido_");

Write(Model.ID);

WriteLiteral(".style.display = \'none\';\r\n\r\n        spanGoogleAuthenticatorCodigoConfiguracio" +
"n_");

Write(Model.ID);

WriteLiteral(".innerHTML = Authenticator.CodigoInstalacion;\r\n        imgGoogleAuthenticatorQR_");

Write(Model.ID);

WriteLiteral(".src = Authenticator.UrlQR;\r\n\r\n        GoogleAuthenticatorValidado");

Write(Model.ID);

WriteLiteral(" = false;\r\n\r\n    }\r\n\r\n    function MostrarGoogleAuthenticatorConfigurado_");

Write(Model.ID);

WriteLiteral("() {\r\n        divCargandoGoogleAuthenticator_");

Write(Model.ID);

WriteLiteral(".style.display = \'none\';\r\n        divConfiguracionGoogleAuthenticator_");

Write(Model.ID);

WriteLiteral(".style.display = \'none\';\r\n        divGoogleAuthenticatorConfigurado_");

Write(Model.ID);

WriteLiteral(".style.display = \'block\';\r\n        divErrorCodigoGoogleAuthenticator_");

Write(Model.ID);

WriteLiteral(".style.display = \'none\';\r\n        divGoogleAuthenticatorValido_");

Write(Model.ID);

WriteLiteral(".style.display = \'none\';\r\n\r\n        GoogleAuthenticatorValidado");

Write(Model.ID);

WriteLiteral(" = false;\r\n    }\r\n\r\n    function MostrarGoogleAuthenticatorValido_");

Write(Model.ID);

WriteLiteral("() {\r\n        divCargandoGoogleAuthenticator_");

Write(Model.ID);

WriteLiteral(".style.display = \'none\';\r\n        divConfiguracionGoogleAuthenticator_");

Write(Model.ID);

WriteLiteral(".style.display = \'none\';\r\n        divGoogleAuthenticatorConfigurado_");

Write(Model.ID);

WriteLiteral(".style.display = \'none\';\r\n        divErrorCodigoGoogleAuthenticator_");

Write(Model.ID);

WriteLiteral(".style.display = \'none\';\r\n        divGoogleAuthenticatorValido_");

Write(Model.ID);

WriteLiteral(".style.display = \'block\';\r\n\r\n        GoogleAuthenticatorValidado");

Write(Model.ID);

WriteLiteral(" = true;\r\n    }\r\n\r\n    function ValidarCodigoGoogleAuthenticator_");

Write(Model.ID);

WriteLiteral("() {\r\n\r\n        MostrarGoogleAuthenticatorCargando_");

Write(Model.ID);

WriteLiteral("();\r\n\r\n        var Parametros = {};\r\n\r\n        Parametros.CodigoUnicoIdentificac" +
"ion = \'");

Write(Model.CodigoUnicoIdentificacion);

WriteLiteral("\';\r\n        Parametros.EmisorID = ");

Write((int)Model.Emisor);

WriteLiteral(";\r\n        Parametros.Codigo = txtCodigoGoogleAuthenticator_");

Write(Model.ID);

WriteLiteral(".value;\r\n\r\n        NavegarAjax(\'/WebUtilsLogin/ValidarCodigoGoogleAuthenticator\'" +
", Parametros, function (Valido) {\r\n\r\n            if (Valido) {\r\n\r\n               " +
" MostrarGoogleAuthenticatorValido_");

Write(Model.ID);

WriteLiteral("();\r\n\r\n            } else {\r\n                txtCodigoGoogleAuthenticator_");

Write(Model.ID);

WriteLiteral(".value = \'\';\r\n                MostrarGoogleAuthenticatorConfigurado_");

Write(Model.ID);

WriteLiteral("();\r\n                divErrorCodigoGoogleAuthenticator_");

Write(Model.ID);

WriteLiteral(".style.display = \'block\';\r\n            }\r\n\r\n        });\r\n\r\n    }\r\n\r\n    function" +
" VolverConfiguracionGoogleAuthenticator_");

Write(Model.ID);

WriteLiteral("() {\r\n        ObtenerGoogleAuthenticator_");

Write(Model.ID);

WriteLiteral("(true);\r\n    }\r\n\r\n</script>\r\n\r\n\r\n");

WriteLiteral("<div");

WriteLiteral(" class=\"ContenedorGoogleAuthenticator\"");

WriteLiteral(">\r\n\r\n    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 4990), Tuple.Create("\"", 5037)
, Tuple.Create(Tuple.Create("", 4995), Tuple.Create("divCargandoGoogleAuthenticator_", 4995), true)
, Tuple.Create(Tuple.Create("", 5026), Tuple.Create<System.Object, System.Int32>(Model.ID
, 5026), false)
);

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

Write(Html.Partial(WebUtilsVistasParciales.MensajeCargando(), new ParametrosVistaParcialMensajeCargando
                      {
                          Mensaje = "Cargando",
                          TipoIcono = GarneRen.WebUtils.Entidades.Enums.TipoIconoCargandoEnum.IconoCargando5,
                          Color = GarneRen.WebUtils.Entidades.Enums.ColorEnum.Azul
                      }));

WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 5294), Tuple.Create("\"", 5346)
, Tuple.Create(Tuple.Create("", 5299), Tuple.Create("divConfiguracionGoogleAuthenticator_", 5299), true)
, Tuple.Create(Tuple.Create("", 5335), Tuple.Create<System.Object, System.Int32>(Model.ID
, 5335), false)
);

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n\r\n        <div>\r\n            Para realizar la autenticacion a traves de Goog" +
"le Authenticator siga los siguientes pasos\r\n        </div>\r\n\r\n        <div>" +
"\r\n\r\n            <table>\r\n                <tr>\r\n                    <td>\r\n");

WriteLiteral("                        ");

Write(Html.Partial(WebUtilsVistasParciales.WebUtilsCirculo(), new ParametrosVistaParcialCirculo
                      {
                          Texto = "1"
                      }));

WriteLiteral("\r\n                    </td>\r\n                    <td");

WriteLiteral(" class=\"TituloGoogleAuthenticator\"");

WriteLiteral(" style=\"padding-left:15px\"");

WriteLiteral(">\r\n                        Instale la aplicación de Google Authenticator en su celu" +
"lar\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n\r\n " +
"           <br />\r\n\r\n        </div>\r\n\r\n        <div>\r\n\r\n            <table>\r\n  " +
"              <tr>\r\n                    <td>\r\n");

WriteLiteral("                        ");

Write(Html.Partial(WebUtilsVistasParciales.WebUtilsCirculo(), new ParametrosVistaParcialCirculo
                      {
                          Texto = "2"
                      }));

WriteLiteral("\r\n                    </td>\r\n                    <td");

WriteLiteral(" class=\"TituloGoogleAuthenticator\"");

WriteLiteral(" style=\"padding-left:15px\"");

WriteLiteral(">\r\n                        Abra la aplicacion y escanee el siguiente codigo QR o ingr" +
"ese el codigo de configuracion manualmente\r\n                    </td>\r\n              " +
"  </tr>\r\n            </table>\r\n\r\n            <br />\r\n\r\n            <div");

WriteLiteral(" style=\"text-align:center\"");

WriteLiteral(">\r\n                <img");

WriteAttribute("id", Tuple.Create(" id=\"", 6663), Tuple.Create("\"", 6704)
, Tuple.Create(Tuple.Create("", 6668), Tuple.Create("imgGoogleAuthenticatorQR_", 6668), true)
, Tuple.Create(Tuple.Create("", 6693), Tuple.Create<System.Object, System.Int32>(Model.ID
, 6693), false)
);

WriteLiteral(" style=\"width:100px;height:100px\"");

WriteLiteral(" />\r\n\r\n                <br />\r\n\r\n                <b>Codigo de configuración: </b>" +
" <span");

WriteAttribute("id", Tuple.Create(" id=\"", 6825), Tuple.Create("\"", 6884)
, Tuple.Create(Tuple.Create("", 6830), Tuple.Create("spanGoogleAuthenticatorCodigoConfiguracion_", 6830), true)
, Tuple.Create(Tuple.Create("", 6873), Tuple.Create<System.Object, System.Int32>(Model.ID
, 6873), false)
);

WriteLiteral("></span>\r\n            </div>\r\n\r\n            \r\n\r\n            <br />\r\n         " +
"   <br />\r\n\r\n");

WriteLiteral("            ");

Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton
             {
                 Texto = "Siguiente",
                 TipoBoton = ParametrosTipoBotonEnum.IconoTexto4,
                 OnClick = "MostrarGoogleAuthenticatorConfigurado_" + Model.ID + "();"
             }));

WriteLiteral("\r\n\r\n        </div>\r\n\r\n\r\n    </div>\r\n\r\n    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 7259), Tuple.Create("\"", 7309)
, Tuple.Create(Tuple.Create("", 7264), Tuple.Create("divGoogleAuthenticatorConfigurado_", 7264), true)
, Tuple.Create(Tuple.Create("", 7298), Tuple.Create<System.Object, System.Int32>(Model.ID
, 7298), false)
);

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n\r\n        <div");

WriteLiteral(" class=\"TituloGoogleAuthenticator\"");

WriteLiteral(">\r\n            Ingrese el codigo que aparece en la aplicacion de Google Authentica" +
"tor        \r\n        </div>\r\n\r\n        <table>\r\n            <tr>\r\n           " +
"     <td>\r\n                    <input");

WriteAttribute("id", Tuple.Create(" id=\"", 7578), Tuple.Create("\"", 7623)
, Tuple.Create(Tuple.Create("", 7583), Tuple.Create("txtCodigoGoogleAuthenticator_", 7583), true)
, Tuple.Create(Tuple.Create("", 7612), Tuple.Create<System.Object, System.Int32>(Model.ID
, 7612), false)
);

WriteLiteral(" type=\"text\"");

WriteAttribute("onkeyup", Tuple.Create(" onkeyup=\"", 7636), Tuple.Create("\"", 7715)
, Tuple.Create(Tuple.Create("", 7646), Tuple.Create("divErrorCodigoGoogleAuthenticator_", 7646), true)
, Tuple.Create(Tuple.Create("", 7680), Tuple.Create<System.Object, System.Int32>(Model.ID
, 7680), false)
, Tuple.Create(Tuple.Create("", 7691), Tuple.Create(".style.display", 7691), true)
, Tuple.Create(Tuple.Create(" ", 7705), Tuple.Create("=", 7706), true)
, Tuple.Create(Tuple.Create(" ", 7707), Tuple.Create("\'none\';", 7708), true)
);

WriteLiteral(" onkeydown=\"if (event.key === \'Enter\') { ValidarCodigoGoogleAuthenticator_");

Write(Model.ID);

WriteLiteral("(); }\"");

WriteLiteral(" />\r\n                </td>\r\n                <td");

WriteLiteral(" style=\"padding-left:30px\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton
                    {
                        Texto = "Aceptar",
                        TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoTexto4,
                        OnClick = "ValidarCodigoGoogleAuthenticator_" + Model.ID + "();"
                    }));

WriteLiteral("\r\n                </td>\r\n            </tr>\r\n        </table>\r\n\r\n        <di" +
"v");

WriteAttribute("id", Tuple.Create(" id=\"", 8185), Tuple.Create("\"", 8235)
, Tuple.Create(Tuple.Create("", 8190), Tuple.Create("divErrorCodigoGoogleAuthenticator_", 8190), true)
, Tuple.Create(Tuple.Create("", 8224), Tuple.Create<System.Object, System.Int32>(Model.ID
, 8224), false)
);

WriteLiteral(" style=\"display:none;color:#b72020\"");

WriteLiteral(">\r\n            El código ingresado no es válido\r\n        </div>\r\n\r\n   " +
"     <br />\r\n        <br />\r\n\r\n");

WriteLiteral("        ");

Write(Html.Partial(WebUtilsVistasParciales.Boton(), new ParametrosVistaParcialBoton
                        {
                            Texto = "Volver a Configurar",
                            TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoTexto4,
                            OnClick = "VolverConfiguracionGoogleAuthenticator_" + Model.ID + "();"
                        }));

WriteLiteral("\r\n\r\n    </div>\r\n\r\n    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 8642), Tuple.Create("\"", 8687)
, Tuple.Create(Tuple.Create("", 8647), Tuple.Create("divGoogleAuthenticatorValido_", 8647), true)
, Tuple.Create(Tuple.Create("", 8676), Tuple.Create<System.Object, System.Int32>(Model.ID
, 8676), false)
);

WriteLiteral(" style=\"display:none;text-align:center\"");

WriteLiteral(">\r\n\r\n        <i");

WriteLiteral(" class=\"fa-solid fa-circle-check\"");

WriteLiteral(" style=\"color:#2ec141;font-size:40px\"");

WriteLiteral("></i>\r\n        <br />\r\n        Código valido\r\n\r\n    </div>\r\n\r\n</div>\r\n\r\n    ");

        }
    }
}
#pragma warning restore 1591

namespace ASP
{
    using RazorGenerator.Mvc;
    using System.CodeDom.Compiler;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using System.Web.WebPages;

    [GeneratedCode("RazorGenerator", "2.0.0.0")]
    [PageVirtualPath("~/Views/Shared/_Sugerencias.cshtml")]
    public class _Views_Shared__Sugerencias_cshtml : WebViewPage<object>
    {
        public _Views_Shared__Sugerencias_cshtml()
        {
        }

        public override void Execute()
        {
            base.WriteLiteral("\r\n<style>\r\n\r\n\r\n    .EnviarOtraSugerencia{\r\n        color:#636363;\r\n        text-decoration:underline;\r\n        cursor:pointer;\r\n    }\r\n\r\n    .EnviarOtraSugerencia:hover{\r\n        color:#868686;\r\n    }\r\n</style>\r\n\r\n<script>\r\n\r\n    function InicializarVentanaSugerencia() {\r\n        divCreandoSugerencia.style.display = 'none';\r\n        divCrearSugerencia.style.display = 'block';\r\n        divSugerenciaEnviada.style.display = 'none';\r\n        txtTextoSugerencia.value = '';\r\n        WebUtilsMostrarVentana('divVentanaSugerenciasAplicacion', 500, 400);\r\n    }\r\n\r\n    function InsertarSugerencia() {\r\n\r\n        divCreandoSugerencia.style.display = 'block';\r\n        divCrearSugerencia.style.display = 'none';\r\n        divSugerenciaEnviada.style.display = 'none';\r\n\r\n        var Parametros = {};\r\n\r\n        Parametros.Texto = txtTextoSugerencia.value;\r\n\r\n        NavegarAjax('/WebUtilsLogin/InsertarSugerencia', Parametros, function () {\r\n\r\n            divCreandoSugerencia.style.display = 'none';\r\n            divCrearSugerencia.style.display = 'none';\r\n            divSugerenciaEnviada.style.display = 'block';\r\n\r\n        });\r\n\r\n    }\r\n\r\n</script>\r\n\r\n\r\n<div");
            base.WriteLiteral(" id=\"divVentanaSugerenciasAplicacion\"");
            base.WriteLiteral(" style=\"display:none\"");
            base.WriteLiteral(" title=\"Sugerencias\"");
            base.WriteLiteral(">\r\n\r\n    <br />\r\n\r\n    <div");
            base.WriteLiteral(" id=\"divCreandoSugerencia\"");
            base.WriteLiteral(" style=\"display:none\"");
            base.WriteLiteral(">\r\n\r\n");
            base.WriteLiteral("        ");
            base.Write(Html.Partial("_Cargando", new ViewDataDictionary {
                {
                    "Mensaje",
                    "Enviando sugerencia"
                }
            }));
            base.WriteLiteral("\r\n\r\n    </div>\r\n\r\n    <div");
            base.WriteLiteral(" id=\"divCrearSugerencia\"");
            base.WriteLiteral(">\r\n        \r\n\r\n        <div");
            base.WriteLiteral(" class=\"Campo\"");
            base.WriteLiteral(">\r\n            Sugerencia\r\n        </div>\r\n\r\n        <textarea");
            base.WriteLiteral(" id=\"txtTextoSugerencia\"");
            base.WriteLiteral(" rows=\"4\"");
            base.WriteLiteral(" cols=\"10\"");
            base.WriteLiteral(" style=\"width:100%\"");
            base.WriteLiteral(" onkeyup=\"if (event.keyCode == '13') { InsertarMensaje(); }\"");
            base.WriteLiteral("></textarea>\r\n        <br />\r\n        <br />\r\n\r\n        <div");
            base.WriteLiteral(" style=\"width:100%;text-align:center\"");
            base.WriteLiteral(">\r\n");
            base.WriteLiteral("            ");
            base.Write(Html.Partial("_Boton", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton {
                Texto = "Enviar",
                OnClick = "InsertarSugerencia();",
                TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoTexto
            }));
            base.WriteLiteral("\r\n        </div>\r\n        \r\n    </div>\r\n\r\n    <div");
            base.WriteLiteral(" id=\"divSugerenciaEnviada\"");
            base.WriteLiteral(" style=\"display:none;width:100%;text-align:center\"");
            base.WriteLiteral(">\r\n        \r\n        <br />\r\n        <i");
            base.WriteLiteral(" class=\"fas fa-check-circle\"");
            base.WriteLiteral(" style=\"font-size:50px;color:#02a817\"");
            base.WriteLiteral("></i>\r\n        <br />\r\n        <br />\r\n        <span");
            base.WriteLiteral(" style=\"font-size:18px\"");
            base.WriteLiteral(">\r\n            Sugerencia Enviada\r\n        </span>        \r\n        <br />\r\n        <br />\r\n        <br />\r\n        <span");
            base.WriteLiteral(" class=\"EnviarOtraSugerencia\"");
            base.WriteLiteral(" onclick=\"divSugerenciaEnviada.style.display = 'none'; divCrearSugerencia.style.display = 'block'; txtTextoSugerencia.value = '';\"");
            base.WriteLiteral(">Enviar otra sugerencia</span>\r\n    </div>\r\n\r\n</div>");
        }
    }
}

#pragma warning disable 1591

namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_InformacionUsuario.cshtml")]
    
    public class _Views_Shared__InformacionUsuario_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialInformacionUsuario>
    {
        public _Views_Shared__InformacionUsuario_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

WriteLiteral("<style>\r\n\r\n\r\n    .InformacionUsuarioCampo{\r\n        padding:10px;\r\n        border-botto" +
"m-style:solid;\r\n        border-bottom-width:thin;\r\n        border-bottom-colo" +
"r:#c8c8c8;\r\n        color:#6d7cd5;\r\n        font-weight:bold;\r\n    }\r\n\r\n    .Infor" +
"macionUsuarioValor{\r\n        padding:10px;\r\n        border-bottom-style:solid;" +
"\r\n        border-bottom-width:thin;\r\n        border-bottom-color:#c8c8c8;\r\n   " +
"     padding-left:30px;\r\n    }\r\n\r\n    .InformacionUsuarioIconoCampo{\r\n        f" +
"ont-size:15px;\r\n        color:#6d7cd5;\r\n    }\r\n\r\n    .InformacionUsuarioEncabe" +
"zado{\r\n        background-color:#103d9b;\r\n        color:#ffffff;\r\n        pad" +
"ding:10px;\r\n        border-top-left-radius:15px;\r\n    }\r\n\r\n    .InformacionUsu" +
"arioItemSeccion{\r\n        border-bottom-style:solid;\r\n        border-bottom-wid" +
"th:thin;\r\n        border-bottom-color:#c8c8c8;\r\n        padding:8px;        \r\n  " +
"  }\r\n\r\n</style>\r\n\r\n<table>\r\n\r\n    <tr>\r\n        <td");

WriteLiteral(" style=\"width:90px;\"");

WriteLiteral(" valign=\"top\"");

WriteLiteral(">\r\n            <img");

WriteLiteral(" src=\"https://portal.example/images/iconos/imagenperfilgrande.png" +
"\"");

WriteLiteral(" style=\"width:90px;height:90px\"");

WriteLiteral(" />\r\n            <br />\r\n            <br />\r\n");

            if(Model.Usuario.EstaConectado())
            {

WriteLiteral("                    <i");

WriteLiteral(" class=\"fas fa-plug\"");

WriteLiteral(" style=\"font-size:20px;color:#00ac16\"");

WriteLiteral("></i>");

WriteLiteral("<span");

WriteLiteral(" style=\"padding-left:10px;color:#00ac16\"");

WriteLiteral(">Conectado</span>\r\n");

            }
            else
            {

WriteLiteral("                    <i");

WriteLiteral(" class=\"fas fa-plug\"");

WriteLiteral(" style=\"font-size:20px;color:#808080\"");

WriteLiteral("></i>");

WriteLiteral("<span");

WriteLiteral(" style=\"padding-left:10px;color:#808080\"");

WriteLiteral(">No Conectado</span>\r\n");

            }

WriteLiteral("\r\n        </td>\r\n        <td");

WriteLiteral(" style=\"padding-left:15px\"");

WriteLiteral(">\r\n            <table>\r\n                <tr>                    \r\n       " +
"             <td");

WriteLiteral(" class=\"InformacionUsuarioCampo\"");

WriteLiteral(">\r\n                        <i");

WriteLiteral(" class=\"fas fa-user InformacionUsuarioIconoCampo\"");

WriteLiteral("></i>\r\n                    </td>\r\n                    <td");

WriteLiteral(" class=\"InformacionUsuarioCampo\"");

WriteLiteral(" style=\"padding-left:10px\"");

WriteLiteral(">\r\n                        Usuario\r\n                    </td>\r\n                " +
"    <td");

WriteLiteral(" class=\"InformacionUsuarioValor\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

            Write(Model.Usuario.UserName);

WriteLiteral("\r\n                        \r\n                    </td>\r\n                </tr>\r\n    " +
"            <tr>\r\n\r\n                    <td");

WriteLiteral(" class=\"InformacionUsuarioCampo\"");

WriteLiteral(">\r\n                        <i");

WriteLiteral(" class=\"fas fa-user InformacionUsuarioIconoCampo\"");

WriteLiteral("></i>\r\n                    </td>\r\n                    <td");

WriteLiteral(" class=\"InformacionUsuarioCampo\"");

WriteLiteral(" style=\"padding-left:10px\"");

WriteLiteral(">\r\n                        Nombre\r\n                    </td>\r\n                  " +
"  <td");

WriteLiteral(" class=\"InformacionUsuarioValor\"");

WriteLiteral(">\r\n");

            if(Model.Usuario.Persona != null)
            {

            Write(Model.Usuario.Persona.Nombre);

            }

WriteLiteral("                        \r\n                    </td>                    \r\n          " +
"      </tr>\r\n                <tr>\r\n                    <td");

WriteLiteral(" class=\"InformacionUsuarioCampo\"");

WriteLiteral(">\r\n                        <i");

WriteLiteral(" class=\"fas fa-user InformacionUsuarioIconoCampo\"");

WriteLiteral("></i>\r\n                    </td>\r\n                    <td");

WriteLiteral(" class=\"InformacionUsuarioCampo\"");

WriteLiteral(" style=\"padding-left:10px\"");

WriteLiteral(">\r\n                        Apellido\r\n                    </td>\r\n                 " +
"   <td");

WriteLiteral(" class=\"InformacionUsuarioValor\"");

WriteLiteral(">\r\n");

            if(Model.Usuario.Persona != null)
            {

            Write(Model.Usuario.Persona.Apellido);

            }

WriteLiteral("\r\n                    </td>  \r\n                    \r\n                </tr>\r\n      " +
"          <tr>\r\n                    <td");

WriteLiteral(" class=\"InformacionUsuarioCampo\"");

WriteLiteral(">                        \r\n                        <i");

WriteLiteral(" class=\"fas fa-envelope InformacionUsuarioIconoCampo\"");

WriteLiteral("></i>\r\n                    </td>\r\n                    <td");

WriteLiteral(" class=\"InformacionUsuarioCampo\"");

WriteLiteral(" style=\"padding-left:10px\"");

WriteLiteral(">\r\n                        Emails\r\n                    </td>\r\n                    <" +
"td");

WriteLiteral(" class=\"InformacionUsuarioValor\"");

WriteLiteral(">\r\n");

            if(Model.Usuario.Emails != null)
            {
                foreach(string id in Model.Usuario.Emails)
                {

WriteLiteral("                                    <div>\r\n");

WriteLiteral("                                        ");

                                        Write(id);

WriteLiteral("\r\n                                    </div>\r\n");

                }
            }
            if((Model.Usuario.Persona != null) && (Model.Usuario.Persona.Emails != null))
            {
                foreach(string i in Model.Usuario.Persona.Emails)
                {

WriteLiteral("                                    <div>\r\n");

WriteLiteral("                                        ");

                                        Write(i);

WriteLiteral("\r\n                                    </div>\r\n");

                }
            }

WriteLiteral("\r\n                    </td>\r\n\r\n                </tr>\r\n            </table>\r\n   " +
"     </td>\r\n    </tr>\r\n\r\n</table>\r\n\r\n\r\n\r\n");

            if(Model.Usuario.Clientes.Count > 0)
            {

WriteLiteral("        <br />\r\n");

WriteLiteral("        <div");

WriteLiteral(" class=\"InformacionUsuarioEncabezado\"");

WriteLiteral(">\r\n            Informacion de cliente\r\n        </div>\r\n");

WriteLiteral("        <table");

WriteLiteral(" style=\"width:100%;\"");

WriteLiteral(">\r\n");

            foreach(GarneRen.General.Entidades.Login.UtilidadesCliente adc in Model.Usuario.Clientes)
            {

WriteLiteral("                    <tr");

WriteLiteral(" class=\"InformacionUsuarioItemSeccion\"");

WriteLiteral(">\r\n                        <td");

WriteLiteral(" style=\"width:100px\"");

WriteLiteral(" class=\"InformacionUsuarioItemSeccion\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

                            Write(adc.NroCliente);

WriteLiteral("\r\n                        </td>\r\n                        <td");

WriteLiteral(" style=\"padding-left:20px;\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

                            Write(adc.Nombre);

WriteLiteral("\r\n                        </td>\r\n                    </tr>                        " +
"                \r\n");

            }

WriteLiteral("\r\n        </table>\r\n");

            }
            if(Model.Usuario.Despachantes.Count > 0)
            {

WriteLiteral("        <br />\r\n");

WriteLiteral("        <div");

WriteLiteral(" class=\"InformacionUsuarioEncabezado\"");

WriteLiteral(">\r\n            Despachantes\r\n        </div>\r\n");

WriteLiteral("        <table");

WriteLiteral(" style=\"width:100%;\"");

WriteLiteral(">\r\n");

            foreach(GarneRen.General.Entidades.Login.UtilidadesDespachante adf in Model.Usuario.Despachantes)
            {

WriteLiteral("                    <tr");

WriteLiteral(" class=\"InformacionUsuarioItemSeccion\"");

WriteLiteral(">\r\n                        <td");

WriteLiteral(" style=\"width:100px\"");

WriteLiteral(" class=\"InformacionUsuarioItemSeccion\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

                            Write(adf.CUIT);

WriteLiteral("\r\n                        </td>\r\n                        <td");

WriteLiteral(" style=\"padding-left:20px;\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

                            Write(adf.Nombre);

WriteLiteral("\r\n                        </td>\r\n                    </tr>\r\n");

            }

WriteLiteral("\r\n        </table>\r\n");

            }
            if(Model.Usuario.ImportadoresExportadores.Count > 0)
            {

WriteLiteral("        <br />\r\n");

WriteLiteral("        <div");

WriteLiteral(" class=\"InformacionUsuarioEncabezado\"");

WriteLiteral(">\r\n            Importadores/Exportadores\r\n        </div>\r\n");

WriteLiteral("        <table");

WriteLiteral(" style=\"width:100%;\"");

WriteLiteral(">\r\n");

            foreach(GarneRen.General.Entidades.Login.UtilidadesImportadorExportador adi in Model.Usuario.ImportadoresExportadores)
            {

WriteLiteral("                    <tr");

WriteLiteral(" class=\"InformacionUsuarioItemSeccion\"");

WriteLiteral(">\r\n                        <td");

WriteLiteral(" style=\"width:100px\"");

WriteLiteral(" class=\"InformacionUsuarioItemSeccion\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

                            Write(adi.CUIT);

WriteLiteral("\r\n                        </td>\r\n                        <td");

WriteLiteral(" style=\"padding-left:20px;\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

                            Write(adi.Nombre);

WriteLiteral("\r\n                        </td>\r\n                    </tr>\r\n");

            }

WriteLiteral("\r\n        </table>\r\n");

            }

WriteLiteral("\r\n\r\n\r\n");

        }
    }
}
#pragma warning restore 1591

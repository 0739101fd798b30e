namespace ASP {
    using System;
    using System.IO;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/WebUtilsLogin/Contactos/_ListaContactos.cshtml")]
    public class _Views_WebUtilsLogin_Contactos__ListaContactos_cshtml : System.Web.Mvc.WebViewPage<GarneRen.General.Entidades.Login.UtilidadesListaContactos> {
        public _Views_WebUtilsLogin_Contactos__ListaContactos_cshtml() {
        }
        public override void Execute() {
WriteLiteral("\r\n");

            
            #line 3 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
  
    GarneRen.General.Entidades.Login.UtilidadesUsuario usuarioActual = (GarneRen.General.Entidades.Login.UtilidadesUsuario)Session["WebUtilsUsuario"];
    string soloYoDescuentos = (string)Session["Proyecto"];

    GarneRen.General.Entidades.Login.UtilidadesAplicacionEnum? aplicacion = GarneRen.General.AplicacionUtils.ObtenerAplicacionEnum(soloYoDescuentos);


            
            #line default
            #line hidden
WriteLiteral(@"
<style>
    .FilaContacto {
        /*padding: 14px;*/
        /*border-bottom-style: solid;
        border-bottom-width: thin;
        border-bottom-color: #c8c8c8;*/
        width: 100%;
        background-color: #eaeaea;
    }

    .FilaContactoImpar{
        background-color:#ffffff;
    }

    .ColumnaContacto {
        padding: 14px;
        /*border-style: solid;
        border-width: thin;
        border-color: #808080;*/
        /*background-color: #dbdbdb;*/
        
        font-weight: bold;
        font-size:15px;
        border-bottom-style:solid;
        border-bottom-width:thin;
        border-bottom-color:#808080;
        /*padding-left: 5px;
        padding-right: 5px;
        padding-top:5*/
        /*border-left-style: solid;
        border-left-width: thin;
        border-left-color: #808080;*/
    }

    .CeldaContacto {
        padding: 14px;
        /*border-style: solid;
        border-width: thin;
        border-color: #808080;*/
        /*padding-left: 5px;
        padding-right: 5px;
        padding-top:5*/
        /*border-left-style: solid;
        border-left-width: thin;
        border-left-color: #808080;*/
    }
</style>

<script>

    var UserIdContactoSeleccionado;

    var ParametrosBusqueda = {};

    $(document).ready(function () {

        ");


            
            #line 60 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
   
        
            
            #line default
            #line hidden
WriteLiteral("\r\n        \r\n    });\r\n\r\n   \r\n\r\n    \r\n\r\n</script>\r\n\r\n\r\n<div>\r\n\r\n    <table");

WriteLiteral(" style=\"margin:0px;width:100%\"");

WriteLiteral(">\r\n\r\n        <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n            <td");

WriteLiteral(" class=\"ColumnaContacto\"");

WriteLiteral(">\r\n                Imagen\r\n            </td>\r\n            <td");

WriteLiteral(" class=\"ColumnaContacto\"");

WriteLiteral(">\r\n                Usuario\r\n            </td>\r\n            <td");

WriteLiteral(" class=\"ColumnaContacto\"");

WriteLiteral(">\r\n                Nombre y Apellido\r\n            </td>\r\n            <td");

WriteLiteral(" class=\"ColumnaContacto\"");

WriteLiteral(">\r\n                CUIL\r\n            </td>\r\n            <td");

WriteLiteral(" class=\"ColumnaContacto\"");

WriteLiteral(">\r\n                Emails\r\n            </td>\r\n            <td");

WriteLiteral(" class=\"ColumnaContacto\"");

WriteLiteral(">\r\n                Organizaciones\r\n            </td>\r\n            <td");

WriteLiteral(" class=\"ColumnaContacto\"");

WriteLiteral(">\r\n                Funciones\r\n            </td>\r\n        </tr>\r\n\r\n");


            
            #line 127 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
         
            int contador = 0;
            foreach (GarneRen.General.Entidades.Login.UtilidadesUsuario item in Model.Usuarios)
            {
                string clase = "";
                if(contador % 2 == 0)
                {
                    clase = " FilaContactoImpar";
                }
            
            
            #line default
            #line hidden
WriteLiteral("                <tr");

WriteAttribute("class", Tuple.Create(" class=\"", 3115), Tuple.Create("\"", 3147)
            
            #line 136 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
, Tuple.Create(Tuple.Create("", 3123), Tuple.Create("FilaContacto", 3123), true)
, Tuple.Create(Tuple.Create("", 3135), Tuple.Create<System.Object, System.Int32>(clase
            
            #line default
            #line hidden
, 3135), false)
);

WriteLiteral(">\r\n                    <td");

WriteLiteral(" style=\"width:50px;text-align:center\"");

WriteLiteral(" class=\"CeldaContacto\"");

WriteLiteral(">\r\n");


            
            #line 138 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                         if(item.ImagenPerfilBase64 != null && item.ImagenPerfilBase64.Trim() != ""){
                            

            
            #line default
            #line hidden
WriteLiteral("                                <img");

WriteAttribute("src", Tuple.Create(" src=\"", 3445), Tuple.Create("\"", 3504)
            
            #line 139 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                   , Tuple.Create(Tuple.Create("", 3451), Tuple.Create("data:image/png;base64,", 3451), true)
            
            #line 139 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
      , Tuple.Create(Tuple.Create(" ", 3473), Tuple.Create<System.Object, System.Int32>(item.ImagenPerfilBase64
            
            #line default
            #line hidden
, 3474), false)
);

WriteLiteral(" style=\"width:45px;height:45px\"");

WriteLiteral(" alt=\"Perfil\"");

WriteLiteral(" />\r\n");


            
            #line 140 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                         }else{


            
            #line default
            #line hidden
WriteLiteral("                                <i");

WriteLiteral(" class=\"fas fa-user-circle\"");

WriteLiteral(" style=\"font-size:35px\"");

WriteLiteral("></i>\r\n");


            
            #line 142 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                         }


            
            #line default
            #line hidden
WriteLiteral("\r\n                    </td>\r\n                    <td");

WriteLiteral(" class=\"CeldaContacto\"");

WriteLiteral(">\r\n");


            
            #line 145 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                         
                            
            
            #line default
            #line hidden
WriteLiteral("                        ");


            
            #line 146 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                   Write(item.UserName);

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </td>\r\n                    <td");

WriteLiteral(" class=\"CeldaContacto\"");

WriteLiteral(">\r\n");


            
            #line 149 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                         if (item.Persona != null)
                        {
                            
            
            #line default
            #line hidden
            
            #line 151 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                       Write(item.Persona.Nombre + " " + item.Persona.Apellido);

            
            #line default
            #line hidden
            
            #line 151 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                                                                             
                        }
            
            #line default
            #line hidden
WriteLiteral("\r\n                    </td>\r\n                    <td");

WriteLiteral(" class=\"CeldaContacto\"");

WriteLiteral(">\r\n");


            
            #line 154 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                         if (item.Persona != null)
                        {
                            
            
            #line default
            #line hidden
            
            #line 156 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                       Write(item.Persona.CodigoUnicoIdentificacion);

            
            #line default
            #line hidden
            
            #line 156 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                                                                    
                        }
            
            #line default
            #line hidden
WriteLiteral("\r\n                    </td>\r\n                    <td");

WriteLiteral(" class=\"CeldaContacto\"");

WriteLiteral(">\r\n");


            
            #line 159 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                         if (item.Emails != null)
                        {
                            
            
            #line default
            #line hidden
            
            #line 161 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                       foreach (string email in item.Emails)
                        {
                            if (email.Trim() != "")
                            {
                                
            
            #line default
            #line hidden
WriteLiteral("                                        <div>\r\n");

WriteLiteral("                                            ");


            
            #line 164 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                                            
            
            #line default
            #line hidden
            
            #line 164 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                                       Write(email);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                        </div>\r\n");


            
            #line 166 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                            }
                            
            
            #line default
            #line hidden
            
            #line 167 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                        }
                        }
            
            #line default
            #line hidden
            
            #line 167 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                         
                        

            
            #line default
            #line hidden
            
            #line 169 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                         if (item.Persona != null && item.Persona.Emails != null)
                        {
                            
            
            #line default
            #line hidden
            
            #line 171 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                       foreach (string email in item.Persona.Emails)
                        {
                            
            
            #line default
            #line hidden
WriteLiteral("                                    <div>\r\n");

WriteLiteral("                                        ");


            
            #line 173 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                                        
            
            #line default
            #line hidden
            
            #line 173 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                                   Write(email);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </div>\r\n");


            
            #line 175 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                        }
                         }
            
            #line default
            #line hidden
WriteLiteral("\r\n                    </td>\r\n                    <td");

WriteLiteral(" class=\"CeldaContacto\"");

WriteLiteral(">\r\n");


            
            #line 179 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                         if (item.Organizaciones != null)
                        {
                            
            
            #line default
            #line hidden
            
            #line 181 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                       foreach (GarneRen.General.Entidades.Login.UtilidadesOrganizacion org in item.Organizaciones)
                        {
                            
            
            #line default
            #line hidden
WriteLiteral("                                    <div");

WriteLiteral(" style=\"font-weight:bold\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");


            
            #line 183 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                                        
            
            #line default
            #line hidden
            
            #line 183 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                                   Write(org.Nombre);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </div>\r\n");


            
            #line 185 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                            
                            if (org.SubOrganizaciones != null)
                            {
                                foreach (GarneRen.General.Entidades.Login.UtilidadesSubOrganizacion subOrg in org.SubOrganizaciones)
                                {
                                    
            
            #line default
            #line hidden
WriteLiteral("                                            <span>\r\n                                     " +
                           "           (");

            
            #line 189 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                                               Write(subOrg.Nombre);

            
            #line default
            #line hidden
WriteLiteral(")\r\n                                            </span>\r\n");


            
            #line 191 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                                }
                            }
                            
            
            #line default
            #line hidden
            
            #line 194 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                        }
                         }
            
            #line default
            #line hidden


            
            #line 196 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                         if (item.Persona != null && item.Persona.Organizaciones != null)
                        {
                            
            
            #line default
            #line hidden
            
            #line 198 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                       foreach (GarneRen.General.Entidades.Login.UtilidadesOrganizacionPersona orgPer in item.Persona.Organizaciones)
                        {
                            string estilo = "#000000";
                            if (orgPer.FechaEgreso.HasValue)
                            {
                                estilo = "#b10808";
                            }
                            
            
            #line default
            #line hidden
WriteLiteral("                                    <div");

WriteAttribute("style", Tuple.Create(" style=\"", 7496), Tuple.Create("\"", 7535)
, Tuple.Create(Tuple.Create("", 7504), Tuple.Create("font-weight:bold;color:", 7504), true)
            
            #line 204 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
      , Tuple.Create(Tuple.Create("", 7527), Tuple.Create<System.Object, System.Int32>(estilo
            
            #line default
            #line hidden
, 7527), false)
);

WriteLiteral(">\r\n");

WriteLiteral("                                        ");


            
            #line 205 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                                        
            
            #line default
            #line hidden
            
            #line 205 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                                   Write(orgPer.Organizacion.Nombre);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </div>\r\n");


            
            #line 207 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                             if (orgPer.NumerosLegajo != null && orgPer.NumerosLegajo.Count > 0)
                            {
                            
            
            #line default
            #line hidden
WriteLiteral("                                        <div");

WriteLiteral(" style=\"padding-left:10px\"");

WriteLiteral(">\r\n                                            <span>\r\n                              " +
                           "                  Legajos:\r\n                                            " +
                           "</span>\r\n");


            
            #line 211 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                                             bool primeraVuelta = true;    
                                            foreach (int legajo in orgPer.NumerosLegajo)
                                            {
                                                string separador = "";
                                                if (primeraVuelta)
                                                {
                                                    primeraVuelta = false;
                                                }else
                                                {
                                                    separador = ",";
                                                }
                                            
            
            #line default
            #line hidden
WriteLiteral("                                                    <span>\r\n");

WriteLiteral("                                                        ");


            
            #line 225 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                                            
            
            #line default
            #line hidden
            
            #line 225 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                                       Write(separador);

            
            #line default
            #line hidden
            
            #line 225 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                                                 Write(legajo);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                                    </span>\r\n");


            
            #line 227 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                                            }
                            
            
            #line default
            #line hidden
            
            #line 228 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                        
                            
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n\r\n                                        </div>\r\n");


            
            #line 233 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                                 }
                            
            
            #line default
            #line hidden
            
            #line 234 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                       if (orgPer.SubOrganizacion != null)
                            {
            
            
            #line default
            #line hidden
WriteLiteral("                                        <div");

WriteLiteral(" style=\"padding-left:10px\"");

WriteLiteral(">\r\n                                            Sub-Organizacion: ");


            
            #line 236 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                                                         Write(orgPer.SubOrganizacion.Nombre);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                        </div>\r\n");


            
            #line 238 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                            }

                            if (orgPer.Area != null && orgPer.Area.Trim() != "")
                            {
            
            
            #line default
            #line hidden
WriteLiteral("                                        <div");

WriteLiteral(" style=\"padding-left:10px\"");

WriteLiteral(">\r\n                                            Area: ");


            
            #line 241 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                                             Write(orgPer.Area);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                        </div>\r\n");


            
            #line 243 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                            }
                            if (orgPer.Cargo != null && orgPer.Cargo.Trim() != "")
                            {
            
            
            #line default
            #line hidden
WriteLiteral("                                        <div");

WriteLiteral(" style=\"padding-left:10px\"");

WriteLiteral(">\r\n                                            Cargo: ");


            
            #line 246 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                                              Write(orgPer.Cargo);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                        </div>\r\n");


            
            #line 248 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                            }
                            if (orgPer.FechaEgreso.HasValue)
                            {
            
            
            #line default
            #line hidden
WriteLiteral("                                        <div");

WriteAttribute("style", Tuple.Create(" style=\"", 10717), Tuple.Create("\"", 10757)
, Tuple.Create(Tuple.Create("", 10725), Tuple.Create("color:", 10725), true)
            
            #line 250 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
  , Tuple.Create(Tuple.Create("", 10731), Tuple.Create<System.Object, System.Int32>(estilo
            
            #line default
            #line hidden
, 10731), false), Tuple.Create(Tuple.Create("", 10739), Tuple.Create(";padding-left:10px", 10739), true)
);

WriteLiteral(">\r\n                                            Egreso: ");


            
            #line 251 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                                              Write(orgPer.FechaEgreso.Value.Day.ToString() + "/" + orgPer.FechaEgreso.Value.Month.ToString() + "/" + orgPer.FechaEgreso.Value.Year.ToString());

            
            #line default
            #line hidden
WriteLiteral("\r\n                                        </div>\r\n");


            
            #line 253 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                            }
                        }
                        
            
            #line default
            #line hidden
            
            #line 255 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                   
                         }
                        
            
            #line default
            #line hidden
WriteLiteral("\r\n                    </td>\r\n                    <td");

WriteLiteral(" class=\"CeldaContacto\"");

WriteLiteral(">\r\n\r\n");


            
            #line 259 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                         if (aplicacion != null && aplicacion == GarneRen.General.Entidades.Login.UtilidadesAplicacionEnum.CentroDocumental)
                        {
            
            
            #line default
            #line hidden
WriteLiteral("                                <div");

WriteLiteral(" style=\"display:inline-block;padding-right:20px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                    ");


            
            #line 261 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                                    
            
            #line default
            #line hidden
            
            #line 261 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                               Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
                                            {
                                                TextoTooltip = "Compartir Tipos de Documento",
                                                TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono,
                                                DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño
                                                {
                                                    IconoFontAwesome = "fas fa-tasks",
                                                    FontSize = "30px",
                                                    Color = "#9ecc47"
                                                },
                                                OnClick = "InicializarCompartirTipoDoc(" + item.UserId + ",'" + HttpUtility.JavaScriptStringEncode(item.UserName) + "','" + HttpUtility.JavaScriptStringEncode(item.ToStringDetallado()) + "');"
                                            }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                </div>\r\n");


            
            #line 274 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                        }
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");


            
            #line 277 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                         if(item.PuedeAdministrar){

                            
            
            #line default
            #line hidden
WriteLiteral("                                <div");

WriteLiteral(" style=\"display:inline-block;padding-right:20px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                    ");


            
            #line 279 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                                    
            
            #line default
            #line hidden
            
            #line 279 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                               Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
                                {
                                    TextoTooltip = "Modificar",
                                    TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono,
                                    DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño
                                    {
                                        IconoFontAwesome = "fas fa-edit",
                                        FontSize = "30px",
                                        Color = "#cbaee6"
                                    },
                                    OnClick = "UserIdContactoSeleccionado = " + item.UserId + ";InicializarModificarUsuario(); "
                                }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                </div>\r\n");


            
            #line 295 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"

                            
            
            #line default
            #line hidden
WriteLiteral("                                <div");

WriteLiteral(" style=\"display:inline-block;\"");

WriteLiteral(">\r\n");

WriteLiteral("                                    ");


            
            #line 297 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                                    
            
            #line default
            #line hidden
            
            #line 297 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                               Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
                                {
                                    TextoTooltip = "Enviar mail de registración",
                                    TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono,
                                    DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño
                                    {
                                        IconoFontAwesome = "fas fa-envelope",
                                        FontSize = "30px",
                                        Color = "#d9be68"
                                    },
                                    OnClick = "UserIdContactoSeleccionado = " + item.UserId + ";" + 
                                    "divEnviandoMailRegistracion.style.display = 'none';" +
                                    "divMailRegistracionEnviado.style.display = 'none';" +
                                    "divEnviarMailRegistracion.style.display = 'block';" +
                                     "WebUtilsMostrarVentana('divVentanaMailRegistracion', 600, 500); "
                                }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                </div>\r\n");


            
            #line 316 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                        }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n\r\n\r\n\r\n\r\n                    </td>\r\n                </tr>\r\n");


            
            #line 325 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
                contador += 1;
            }
            
            #line default
            #line hidden
WriteLiteral("\r\n    </table>\r\n    \r\n    <br />\r\n\r\n    <div");

WriteLiteral(" id=\"divPaginadorContactos\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");


            
            #line 332 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
        
            
            #line default
            #line hidden
            
            #line 332 "..\..\WebUtilsLoginInc\Contactos\_ListaContactos.cshtml"
   Write(Html.Partial("_Paginador", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialPaginador() { Nombre = "Contactos", Paginador = Model.Paginador, FuncionClickPagina = "ObtenerContactos", NombreElementos = "Contactos" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n</div>\r\n\r\n");


        }
    }
}
#pragma warning restore 1591

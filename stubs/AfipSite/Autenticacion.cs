// Stands in for the AFIP Clave Fiscal login (auth.afip.gob.ar/contribuyente_: login.xhtml, loginClave.xhtml,
// loginClaveOTP.xhtml, menu.xhtml), the services portal (portalcf.cloud.afip.gob.ar: the jwt hand-off, /portal/app/
// and /portal/api/servicios/...) and the token/sign hand-over into each service (Receptor.do?servicio=...).
// The JSF view state carries the login step; the portal and each service keep their own session cookie.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace AfipSiteStandIn
{
    public partial class SitioAfip
    {
        private class EstadoLogin
        {
            public string Paso;
            public string Cuit;
        }

        private class Credencial
        {
            public string Sign, Cuit, Servicio;
        }

        private static readonly Dictionary<string, string> Servicios = new Dictionary<string, string>
        {
            { "seti_aduana_nivel_4", "SETI - Aduana Nivel 4" },
            { "misoperadu", "Mis Operaciones Aduaneras" },
            { "mecon_contactosci", "SC-Solicitud de Contacto" }
        };

        private readonly Dictionary<string, EstadoLogin> _vistas = new Dictionary<string, EstadoLogin>();
        private readonly Dictionary<string, string> _jwts = new Dictionary<string, string>();
        private readonly Dictionary<string, Credencial> _credenciales = new Dictionary<string, Credencial>();

        private string NuevaVista(string paso, string cuit)
        {
            string vs = NuevoId();
            _vistas[vs] = new EstadoLogin { Paso = paso, Cuit = cuit };
            return vs;
        }

        private EstadoLogin Vista(Pedido p)
        {
            string vs = p.Form["javax.faces.ViewState"];
            return vs != null && _vistas.TryGetValue(vs, out var e) ? e : null;
        }

        private static string ErrorLogin(string mensaje)
        {
            return mensaje == null ? "" :
                "<table><tr><td class=\"contenidoBlanco\"><p class=\"rojo bold font-size-12\">" + H(mensaje) + "</p></td></tr></table>\r\n";
        }

        private static string CampoVista(string vs)
        {
            return "<input type=\"hidden\" name=\"javax.faces.ViewState\" id=\"j_id1:javax.faces.ViewState:0\" value=\"" + vs + "\">\r\n";
        }

        private Respuesta PaginaUsuario(string error)
        {
            return Respuesta.Html(Pagina("AFIP - Acceso con Clave Fiscal",
                "<form name=\"F1\" id=\"F1\" method=\"post\" action=\"login.xhtml\">\r\n" + ErrorLogin(error) +
                "<label>CUIT/CUIL</label><input type=\"text\" name=\"F1:username\" id=\"F1:username\" value=\"\">\r\n" +
                "<input type=\"submit\" name=\"F1:btnSiguiente\" id=\"F1:btnSiguiente\" value=\"SIGUIENTE\">\r\n" +
                CampoVista(NuevaVista("usuario", null)) + "</form>"));
        }

        private Respuesta PaginaClave(string cuit, string error)
        {
            return Respuesta.Html(Pagina("AFIP - Acceso con Clave Fiscal",
                "<form name=\"F1\" id=\"F1\" method=\"post\" action=\"loginClave.xhtml\">\r\n" + ErrorLogin(error) +
                "<input type=\"text\" name=\"F1:username\" id=\"F1:username\" value=\"" + H(cuit) + "\" readonly=\"readonly\">\r\n" +
                "<label>CLAVE</label><input type=\"password\" name=\"F1:password\" id=\"F1:password\" value=\"\">\r\n" +
                "<input type=\"hidden\" name=\"F1:captcha\" id=\"F1:captcha\" value=\"\">\r\n" +
                "<input type=\"submit\" name=\"F1:btnIngresar\" id=\"F1:btnIngresar\" value=\"INGRESAR\">\r\n" +
                CampoVista(NuevaVista("clave", cuit)) + "</form>"));
        }

        private Respuesta PaginaToken(string cuit, string error)
        {
            return Respuesta.Html(Pagina("AFIP - Acceso con Clave Fiscal",
                "<form name=\"F1\" id=\"F1\" method=\"post\" action=\"loginClaveOTP.xhtml\">\r\n" + ErrorLogin(error) +
                "<h2>INGRESA TU TOKEN</h2><p>Ingrese el codigo que muestra su dispositivo.</p>\r\n" +
                "<input type=\"hidden\" name=\"F1:username\" id=\"F1:username\" value=\"" + H(cuit) + "\">\r\n" +
                "<input type=\"text\" name=\"F1:otp\" id=\"F1:otp\" value=\"\">\r\n" +
                "<input type=\"hidden\" name=\"F1:captcha\" id=\"F1:captcha\" value=\"\">\r\n" +
                "<input type=\"submit\" name=\"F1:btnIngresar\" id=\"F1:btnIngresar\" value=\"INGRESAR\">\r\n" +
                CampoVista(NuevaVista("otp", cuit)) + "</form>"));
        }

        /// <summary>
        /// Signed-in page: the menu of services (JSF links posting to menu.xhtml) and the hand-off form to the
        /// services portal (jwt), so both the menu path and the portal path of the programs find what they read.
        /// </summary>
        private Respuesta PaginaIngresado(Pedido p, string cuit)
        {
            string jwt = NuevoId() + NuevoId();
            _jwts[jwt] = cuit;
            var sb = new StringBuilder();
            sb.Append("<form name=\"menuForm\" id=\"menuForm\" method=\"post\" action=\"menu.xhtml\">\r\n<ul>\r\n");
            int n = 41;
            foreach (var s in Servicios)
            {
                string id = "menuForm:j_idt" + n++;
                sb.Append("<li><a href=\"#\" onclick=\"mojarra.jsfcljs(document.getElementById('menuForm'),{'" + id + "':'" + id +
                          "'},'');return false\">" + H(s.Value) + "</a></li>\r\n");
            }
            sb.Append("</ul>\r\n" + CampoVista(NuevaVista("menu", cuit)) + "</form>\r\n");
            sb.Append("<form name=\"myform\" id=\"myform\" method=\"post\" action=\"" + p.Base + "/portal/login\">\r\n" +
                      "<input type=\"hidden\" name=\"jwt\" value=\"" + jwt + "\">\r\n</form>\r\n" +
                      "<script>document.myform.submit();</script>");
            return Respuesta.Html(Pagina("AFIP - Servicios con Clave Fiscal", "<h1>Bienvenido " + H(cuit) + "</h1>\r\n" + sb));
        }

        private Respuesta Login(Pedido p)
        {
            string usuario = p.Form["F1:username"];
            if (usuario == null) return PaginaUsuario(null);
            var estado = Vista(p);
            if (estado == null || estado.Paso != "usuario") return PaginaUsuario("La sesion expiro. Vuelva a ingresar.");
            if (_datos.Usuario(usuario) == null) return PaginaUsuario("Numero de CUIT/CUIL incorrecto");
            return PaginaClave(usuario, null);
        }

        private Respuesta LoginClave(Pedido p)
        {
            var estado = Vista(p);
            if (estado == null || estado.Paso != "clave") return PaginaUsuario("La sesion expiro. Vuelva a ingresar.");
            var usuario = _datos.Usuario(estado.Cuit);
            if (p.Form["F1:username"] != estado.Cuit || p.Form["F1:password"] != DatosSitio.A(usuario, "clave"))
                return PaginaClave(estado.Cuit, "Clave o usuario incorrecto");
            if (DatosSitio.A(usuario, "token") != "") return PaginaToken(estado.Cuit, null);
            return PaginaIngresado(p, estado.Cuit);
        }

        private Respuesta LoginClaveOtp(Pedido p)
        {
            var estado = Vista(p);
            if (estado == null || estado.Paso != "otp") return PaginaUsuario("La sesion expiro. Vuelva a ingresar.");
            if (p.Form["F1:otp"] != DatosSitio.A(_datos.Usuario(estado.Cuit), "token"))
                return PaginaToken(estado.Cuit, "Token invalido. Verifique el codigo de su dispositivo.");
            return PaginaIngresado(p, estado.Cuit);
        }

        /// <summary>Menu choice (old path): answers the self-posting form that carries token and sign to the service.</summary>
        private Respuesta Menu(Pedido p)
        {
            var estado = Vista(p);
            if (estado == null || estado.Paso != "menu") return PaginaUsuario("La sesion expiro. Vuelva a ingresar.");
            string servicio = p.Form["serviceName"] ?? "";
            var usuario = _datos.Usuario(estado.Cuit);
            if (p.Form["userId"] != estado.Cuit || !Servicios.ContainsKey(servicio) || !_datos.Adherido(usuario, servicio))
                return Respuesta.Html(Pagina("AFIP", ErrorLogin("No tiene acceso al servicio solicitado")));
            var c = NuevaCredencial(estado.Cuit, servicio);
            return Respuesta.Html(Pagina("AFIP",
                "<form name=\"myform\" id=\"myform\" method=\"post\" action=\"" + UrlServicio(p, servicio) + "\" target=\"_self\">\r\n" +
                "<input type=\"hidden\" name=\"token\" value=\"" + c.Key + "\">\r\n" +
                "<input type=\"hidden\" name=\"sign\" value=\"" + c.Value.Sign + "\">\r\n</form>\r\n" +
                "<script>document.myform.submit();</script>"));
        }

        private KeyValuePair<string, Credencial> NuevaCredencial(string cuit, string servicio)
        {
            string token = NuevoId() + NuevoId();
            var c = new Credencial { Sign = NuevoId(), Cuit = cuit, Servicio = servicio };
            _credenciales[token] = c;
            return new KeyValuePair<string, Credencial>(token, c);
        }

        private static string UrlServicio(Pedido p, string servicio)
        {
            return p.Base + "/Receptor.do?servicio=" + servicio;
        }

        private string ServicioJson(Pedido p, string nombre)
        {
            return "{\"borrable\":false,\"buttontext\":\"" + Servicios[nombre] + "\",\"delegable\":true,\"descriptiontext\":\"" + Servicios[nombre] +
                   "\",\"dn\":null,\"hasFilter\":false,\"nivel\":3,\"offline\":null,\"orgName\":\"afip\",\"pedible\":true,\"presencial\":false," +
                   "\"publickey\":null,\"serviceName\":\"" + nombre + "\",\"serviceType\":\"web\",\"ticketversion\":\"2\",\"url\":\"" +
                   UrlServicio(p, nombre) + "\",\"visible\":true,\"default\":false}";
        }

        private static Respuesta Json(string json, int status)
        {
            var r = Respuesta.Texto(json, "application/json; charset=utf-8");
            r.Status = status;
            return r;
        }

        /// <summary>Services portal: jwt hand-off (POST .../portal/login), the app page and the services API.</summary>
        private Respuesta Portal(Pedido p)
        {
            string ruta = p.Ruta;
            if (p.Clave == "login" && p.Metodo == "POST")
            {
                string jwt = p.Form["jwt"] ?? "";
                if (!_jwts.TryGetValue(jwt, out var cuitJwt))
                    return Respuesta.Html(Pagina("Portal AFIP", "<table><tr><td class=\"mw_cabTituloErrorSis\">Error de autenticacion</td>" +
                                                 "<td class=\"mw_cabTituloError\">El acceso no es valido o expiro</td></tr></table>"));
                _jwts.Remove(jwt);
                var r = Respuesta.Redireccion(p.Base + "/portal/app/");
                NuevaSesion(r, "PORTALSESSION", cuitJwt);
                return r;
            }
            var s = ObtenerSesion(p, "PORTALSESSION");
            int i = ruta.IndexOf("/portal/api/servicios/");
            if (i < 0)
                return Respuesta.Html(Pagina("Portal AFIP", s == null ? "<p>Debe ingresar con Clave Fiscal.</p>" : "<h1>Portal de servicios - " + H(s.Cuit) + "</h1>"));
            var partes = ruta.Substring(i + "/portal/api/servicios/".Length).Split(new[] { '/' }, System.StringSplitOptions.RemoveEmptyEntries);
            if (s == null || partes.Length == 0 || partes[0] != s.Cuit) return Json("{\"mensaje\":\"No autorizado\"}", 401);
            var usuario = _datos.Usuario(s.Cuit);
            if (partes.Length == 1)
                return Json("[" + string.Join(",", Servicios.Keys.Where(k => _datos.Adherido(usuario, k)).Select(k => ServicioJson(p, k))) + "]", 200);
            if (partes.Length < 3 || partes[1] != "servicio" || !Servicios.ContainsKey(partes[2]))
                return Json("{\"mensaje\":\"Servicio inexistente\"}", 404);
            bool adherido = _datos.Adherido(usuario, partes[2]);
            if (partes.Length == 3)
                return Json("{\"adherido\":" + (adherido ? "true" : "false") + ",\"servicio\":" + ServicioJson(p, partes[2]) + "}", 200);
            if (!adherido) return Json("{\"mensaje\":\"No esta adherido al servicio\"}", 403);
            var c = NuevaCredencial(s.Cuit, partes[2]);
            return Json("{\"token\":\"" + c.Key + "\",\"sign\":\"" + c.Value.Sign + "\"}", 200);
        }

        /// <summary>
        /// Entry of each service: checks the token/sign pair issued for it, opens the service's session (its own
        /// cookie) and sends the browser to the service's first page.
        /// </summary>
        private Respuesta Receptor(Pedido p)
        {
            string servicio = p.Query["servicio"] ?? "";
            string token = p.Form["token"] ?? "";
            if (!_credenciales.TryGetValue(token, out var c) || c.Sign != p.Form["sign"] || c.Servicio != servicio)
            {
                if (servicio == "misoperadu") return ErrorMoaSesion("Credenciales invalidas");
                if (servicio == "mecon_contactosci") return ErrorMecon("Error Interno: credenciales invalidas");
                return SetiError("Error:Acceso denegado por no tener sesion activa");
            }
            string destino, cookie;
            if (servicio == "misoperadu")
            {
                cookie = "MOASESSION";
                destino = "/DIA/CONS/Gen.Webapp/formularios/mgenEntradaUsuarioExterno.aspx";
            }
            else if (servicio == "mecon_contactosci")
            {
                cookie = "MECONSESSION";
                destino = "/audienciasSCI/inicioAudienciasSCI.do";
            }
            else
            {
                cookie = "SETISESSION";
                destino = "/setiweb/presentacion/presentacion.jsp?menuId=menu_presentacion";
            }
            var r = Respuesta.Redireccion(p.Base + destino);
            NuevaSesion(r, cookie, c.Cuit);
            return r;
        }
    }
}

// Stands in for the AFIP and mecon web sites: the HTTP/1.1 server on 127.0.0.1 (a TcpListener: Mono's HttpListener
// refuses with 411 the body-less POST without Content-Length that the programs send to the login page), the request and
// response plumbing, the per-site sessions (one cookie per site) and the routing. Pages are served by the file
// name of the path (without extension), so the live paths (login.xhtml, UploaderStep.do, visor.aspx, ...) and the
// programs' dummy-host paths (login.asp, UploaderStepdo.asp, ...) reach the same handler whatever the prefix.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;

namespace AfipSiteStandIn
{
    /// <summary>A file part of a multipart/form-data post.</summary>
    public class ArchivoSubido
    {
        public string Nombre;
        public byte[] Datos;
    }

    /// <summary>One request as the handlers see it.</summary>
    public class Pedido
    {
        public string Metodo;
        public string Destino;
        public string Ruta;
        public string Clave;
        public string Base;
        public NameValueCollection Query;
        public NameValueCollection Form = new NameValueCollection();
        public Dictionary<string, ArchivoSubido> Archivos = new Dictionary<string, ArchivoSubido>();
        public Dictionary<string, string> Cookies = new Dictionary<string, string>();
    }

    /// <summary>What a handler answers: status, body, redirect and cookies to set.</summary>
    public class Respuesta
    {
        public int Status = 200;
        public string Tipo = "text/html; charset=utf-8";
        public byte[] Cuerpo = new byte[0];
        public string Location;
        public List<string> Cookies = new List<string>();

        public static Respuesta Html(string html) { return Texto(html, "text/html; charset=utf-8"); }
        public static Respuesta Texto(string texto, string tipo) { return new Respuesta { Tipo = tipo, Cuerpo = Encoding.UTF8.GetBytes(texto) }; }
        public static Respuesta Bytes(byte[] datos, string tipo) { return new Respuesta { Tipo = tipo, Cuerpo = datos }; }
        public static Respuesta Redireccion(string url) { return new Respuesta { Status = 302, Location = url, Cuerpo = Encoding.UTF8.GetBytes("<html><body>Redirigiendo</body></html>") }; }
    }

    /// <summary>State kept per site session (the cookie of one site).</summary>
    public class Sesion
    {
        public string Id;
        public string Cuit;
        public string Captcha;
        // SETI
        public string PendienteRuta, PendienteNombre, PendienteHash, UltimoError;
        public Presentacion UltimaPresentada;
        // MOA
        public string ViewState, Despachante, EmpresaElegida, VisorQuery;
        public bool ReportesHabilitados;
        // Audiencias SCI (mecon)
        public string FormCuit, FormTipo, Djai, Observaciones;
        public NameValueCollection Paso2;
        public ArchivoSubido Anexo1, Anexo2;
        public bool Validado;
    }

    public partial class SitioAfip
    {
        private readonly TcpListener _listener;
        private readonly object _candado = new object();
        private readonly Dictionary<string, Sesion> _sesiones = new Dictionary<string, Sesion>();
        private readonly Random _azar = new Random();
        private readonly DatosSitio _datos;
        private readonly string _guardado;
        public int Puerto { get; private set; }

        public SitioAfip(int puerto, string archivoDatos, string carpetaGuardado)
        {
            Puerto = puerto;
            _guardado = carpetaGuardado;
            Directory.CreateDirectory(_guardado);
            _datos = new DatosSitio(archivoDatos);
            CargarPresentadas();
            _listener = new TcpListener(IPAddress.Loopback, puerto);
        }

        public void Iniciar()
        {
            _listener.Start();
            new Thread(Escuchar) { IsBackground = true, Name = "AfipSite" }.Start();
        }

        public void Detener()
        {
            _listener.Stop();
        }

        private void Escuchar()
        {
            while (true)
            {
                TcpClient cliente;
                try { cliente = _listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Atender(cliente));
            }
        }

        /// <summary>One request per connection: read it, answer it, close ("Connection: close").</summary>
        private void Atender(TcpClient cliente)
        {
            using (cliente)
            using (var red = cliente.GetStream())
            {
                Pedido p = null;
                Respuesta r;
                try
                {
                    red.ReadTimeout = 60000;
                    p = LeerPedido(red);
                    if (p == null) return;
                    lock (_candado)
                    {
                        r = Despachar(p);
                    }
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    r = Respuesta.Texto("Error interno del servidor: " + ex.Message, "text/plain; charset=utf-8");
                    r.Status = 500;
                }
                try
                {
                    var cab = new StringBuilder("HTTP/1.1 " + r.Status + " " + Motivo(r.Status) + "\r\n");
                    cab.Append("Content-Type: " + r.Tipo + "\r\nContent-Length: " + r.Cuerpo.Length + "\r\n");
                    if (r.Location != null) cab.Append("Location: " + r.Location + "\r\n");
                    foreach (var c in r.Cookies) cab.Append("Set-Cookie: " + c + "\r\n");
                    cab.Append("Connection: close\r\n\r\n");
                    var bytes = Encoding.ASCII.GetBytes(cab.ToString());
                    red.Write(bytes, 0, bytes.Length);
                    red.Write(r.Cuerpo, 0, r.Cuerpo.Length);
                    red.Flush();
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                }
                if (p != null) Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + p.Metodo + " " + p.Destino + " -> " + r.Status);
            }
        }

        private static string Motivo(int status)
        {
            switch (status)
            {
                case 200: return "OK";
                case 302: return "Found";
                case 401: return "Unauthorized";
                case 403: return "Forbidden";
                case 404: return "Not Found";
                default: return "Internal Server Error";
            }
        }

        private Respuesta Despachar(Pedido p)
        {
            string ruta = p.Ruta.ToLowerInvariant();
            if (ruta.Contains("/portal/")) return Portal(p);
            switch (p.Clave)
            {
                // Clave Fiscal (auth.afip.gob.ar/contribuyente_)
                case "login": return Login(p);
                case "loginclave": return LoginClave(p);
                case "loginclaveotp": return LoginClaveOtp(p);
                case "menu": case "menux": return Menu(p);
                case "receptor": return Receptor(p);
                // SETI (seti.afip.gob.ar/setiweb)
                case "presentacion": return SetiPresentacion(p);
                case "uploaderstep": case "uploaderstepdo": return SetiUpload(p);
                case "confirmacionsuccessnotduplicate": return SetiConfirmacion(p);
                case "stickycaptcha": return CaptchaDeSesion(p, "SETISESSION");
                case "processstep": return SetiProcessStep(p);
                case "djpresentada": return SetiDjPresentada(p);
                case "errormessagesexception": return SetiErrores(p);
                case "displayticket": return SetiTicketHtml(p);
                case "ticketaction": return SetiTicketPdf(p);
                // MOA (servicios1.afip.gov.ar)
                case "mgenentradausuarioexterno": return MoaEntradaUsuarioExterno(p);
                case "mmoadecdet": return MoaDecDet(p);
                case "visor": return MoaVisor(p);
                case "captchaimage": return CaptchaDeSesion(p, "MOASESSION");
                case "rmoadecdetcabxml": case "rmoagarantiasxml": case "rmoabenefexpdwcabxml":
                case "rmoasegdjaixml": case "rmoaintervenciones3orgxml": return MoaReporte(p);
                // Audiencias SCI (serviciosw.mecon.gob.ar/audienciasSCI)
                case "inicioaudienciassci": return MeconInicio(p);
                case "mostrarformulariosorganizacion": return MeconFormulario(p);
                case "mostrarpaso2formulario": return MeconPaso2(p);
                case "validarsydelia": return MeconValidarSydelia(p);
                case "grabaraudiencia": return MeconGrabar(p);
                // Cotizaciones de divisas (api/divisas)
                case "divisas": return Divisas(p);
            }
            var nf = Respuesta.Html(Pagina("No encontrado", "<p>La pagina solicitada no existe.</p>"));
            nf.Status = 404;
            return nf;
        }

        // ---------------------------------------------------------------- request reading

        private static string LeerLinea(Stream red)
        {
            var sb = new StringBuilder();
            int b;
            while ((b = red.ReadByte()) >= 0)
            {
                if (b == '\n') return sb.ToString().TrimEnd('\r');
                sb.Append((char)b);
            }
            return sb.Length > 0 ? sb.ToString() : null;
        }

        private static byte[] LeerBytes(Stream red, int cantidad)
        {
            var datos = new byte[cantidad];
            int leidos = 0, n;
            while (leidos < cantidad && (n = red.Read(datos, leidos, cantidad - leidos)) > 0) leidos += n;
            return datos;
        }

        /// <summary>Request line, headers and body (Content-Length, chunked, or none: a body-less POST is accepted).</summary>
        private static Pedido LeerPedido(Stream red)
        {
            string linea = LeerLinea(red);
            if (string.IsNullOrEmpty(linea)) return null;
            var partes = linea.Split(' ');
            var cabeceras = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string h;
            while (!string.IsNullOrEmpty(h = LeerLinea(red)))
            {
                int i = h.IndexOf(':');
                if (i > 0) cabeceras[h.Substring(0, i).Trim()] = h.Substring(i + 1).Trim();
            }
            cabeceras.TryGetValue("Host", out var host);
            var url = new Uri("http://" + (host ?? "127.0.0.1") + partes[1]);
            var p = new Pedido
            {
                Metodo = partes[0].ToUpperInvariant(),
                Destino = partes[1],
                Ruta = url.AbsolutePath,
                Base = "http://" + url.Authority,
                Query = HttpUtility.ParseQueryString(url.Query, Encoding.UTF8)
            };
            string archivo = p.Ruta.TrimEnd('/');
            archivo = archivo.Substring(archivo.LastIndexOf('/') + 1);
            int punto = archivo.IndexOf('.');
            p.Clave = (punto >= 0 ? archivo.Substring(0, punto) : archivo).ToLowerInvariant();

            if (cabeceras.TryGetValue("Cookie", out var cookie))
                foreach (var par in cookie.Split(';'))
                {
                    int i = par.IndexOf('=');
                    if (i > 0) p.Cookies[par.Substring(0, i).Trim()] = par.Substring(i + 1).Trim();
                }

            if (cabeceras.TryGetValue("Expect", out var expect) && expect.StartsWith("100", StringComparison.Ordinal))
            {
                var sigue = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                red.Write(sigue, 0, sigue.Length);
            }
            byte[] cuerpo;
            if (cabeceras.TryGetValue("Transfer-Encoding", out var te) && te.IndexOf("chunked", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                var ms = new MemoryStream();
                int tam;
                while ((tam = Convert.ToInt32(LeerLinea(red).Split(';')[0].Trim(), 16)) > 0)
                {
                    var trozo = LeerBytes(red, tam);
                    ms.Write(trozo, 0, trozo.Length);
                    LeerLinea(red);
                }
                while (!string.IsNullOrEmpty(LeerLinea(red))) { }
                cuerpo = ms.ToArray();
            }
            else
                cuerpo = LeerBytes(red, cabeceras.TryGetValue("Content-Length", out var largo) ? int.Parse(largo) : 0);
            if (cuerpo.Length == 0) return p;
            cabeceras.TryGetValue("Content-Type", out var tipo);
            if ((tipo ?? "").StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase))
                LeerMultipart(p, cuerpo, tipo);
            else
                p.Form = HttpUtility.ParseQueryString(Encoding.UTF8.GetString(cuerpo), Encoding.UTF8);
            return p;
        }

        private static void LeerMultipart(Pedido p, byte[] cuerpo, string tipo)
        {
            int ib = tipo.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
            if (ib < 0) return;
            string limite = tipo.Substring(ib + 9).Trim().Trim('"');
            byte[] separador = Encoding.ASCII.GetBytes("--" + limite);
            int pos = Buscar(cuerpo, separador, 0);
            while (pos >= 0)
            {
                int inicio = pos + separador.Length;
                if (inicio + 1 < cuerpo.Length && cuerpo[inicio] == '-' && cuerpo[inicio + 1] == '-') break;
                inicio += 2; // CRLF after the boundary
                int siguiente = Buscar(cuerpo, separador, inicio);
                if (siguiente < 0) break;
                int finCabecera = Buscar(cuerpo, Encoding.ASCII.GetBytes("\r\n\r\n"), inicio);
                if (finCabecera < 0 || finCabecera > siguiente) break;
                string cabecera = Encoding.UTF8.GetString(cuerpo, inicio, finCabecera - inicio);
                int desde = finCabecera + 4;
                int hasta = siguiente - 2; // CRLF before the next boundary
                var datos = new byte[Math.Max(0, hasta - desde)];
                Array.Copy(cuerpo, desde, datos, 0, datos.Length);
                string nombre = ValorCabecera(cabecera, "name");
                string archivo = ValorCabecera(cabecera, "filename");
                if (nombre != null)
                {
                    if (archivo != null) p.Archivos[nombre] = new ArchivoSubido { Nombre = archivo, Datos = datos };
                    else p.Form[nombre] = Encoding.UTF8.GetString(datos);
                }
                pos = siguiente;
            }
        }

        private static string ValorCabecera(string cabecera, string atributo)
        {
            string marca = " " + atributo + "=\"";
            int i = cabecera.IndexOf(marca, StringComparison.OrdinalIgnoreCase);
            if (i < 0)
            {
                marca = ";" + atributo + "=\"";
                i = cabecera.IndexOf(marca, StringComparison.OrdinalIgnoreCase);
            }
            if (i < 0) return null;
            i += marca.Length;
            int f = cabecera.IndexOf('"', i);
            return f < 0 ? null : cabecera.Substring(i, f - i);
        }

        private static int Buscar(byte[] datos, byte[] patron, int desde)
        {
            for (int i = desde; i <= datos.Length - patron.Length; i++)
            {
                int j = 0;
                while (j < patron.Length && datos[i + j] == patron[j]) j++;
                if (j == patron.Length) return i;
            }
            return -1;
        }

        // ---------------------------------------------------------------- sessions and helpers

        private Sesion ObtenerSesion(Pedido p, string cookie)
        {
            return p.Cookies.TryGetValue(cookie, out var id) && _sesiones.TryGetValue(cookie + ":" + id, out var s) ? s : null;
        }

        private Sesion NuevaSesion(Respuesta r, string cookie, string cuit)
        {
            var s = new Sesion { Id = NuevoId(), Cuit = cuit };
            _sesiones[cookie + ":" + s.Id] = s;
            r.Cookies.Add(cookie + "=" + s.Id + "; Path=/");
            return s;
        }

        private string NuevoId()
        {
            var b = new byte[12];
            _azar.NextBytes(b);
            return BitConverter.ToString(b).Replace("-", "");
        }

        private string NuevoCaptcha()
        {
            if (_datos.CaptchaFijo != "") return _datos.CaptchaFijo;
            const string letras = "23456789ABCDEFGHJKLMNPQRSTUVWXYZ";
            var sb = new StringBuilder();
            for (int i = 0; i < 6; i++) sb.Append(letras[_azar.Next(letras.Length)]);
            return sb.ToString();
        }

        /// <summary>The captcha image of a site's session (SETI, MOA); it stays the same until an answer is checked.</summary>
        private Respuesta CaptchaDeSesion(Pedido p, string cookie)
        {
            var s = ObtenerSesion(p, cookie);
            if (s == null) return new Respuesta { Status = 403, Tipo = "text/plain", Cuerpo = Encoding.UTF8.GetBytes("Acceso denegado") };
            if (s.Captcha == null) s.Captcha = NuevoCaptcha();
            return Respuesta.Bytes(Documentos.ImagenCaptcha(s.Captcha), "image/png");
        }

        private static string H(string s)
        {
            return (s ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        private static string Pagina(string titulo, string cuerpo)
        {
            return "<!DOCTYPE html>\r\n<html><head><meta charset=\"utf-8\"><title>" + H(titulo) + "</title></head>\r\n<body>\r\n" +
                   cuerpo + "\r\n</body></html>";
        }

        private static string Opciones(IEnumerable<KeyValuePair<string, string>> items, string seleccionado)
        {
            var sb = new StringBuilder();
            foreach (var it in items)
                sb.Append("<option value=\"" + H(it.Key) + "\"" + (it.Key == seleccionado ? " selected=\"selected\"" : "") + ">" + H(it.Value) + "</option>\r\n");
            return sb.ToString();
        }
    }
}

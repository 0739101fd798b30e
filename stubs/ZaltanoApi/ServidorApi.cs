// Stands in for the Zaltano "mongo" Web API server: the HTTP side. HttpListener on 127.0.0.1; reads the Bearer token
// (401 when missing, expired or closed, so the client refreshes), the query and the JSON body (gzip/deflate), runs the
// route of Rutas.txt and answers with the status codes the client relies on: 400 + message, 404 -> null, 422 when
// another session holds the lock, 599 for ErrorInternoException, 501 for what exists nowhere in the project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Claims;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.Extensions.Logging.Abstractions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Privenex.ZaltanoMongo.DA;
using Privenex.ZaltanoMongo.DA.Models;

namespace ZaltanoApiStandIn
{
    /// <summary>Lo que el host registraría en su contenedor: la base (singleton), el servicio admin, el mapper y el almacén.</summary>
    public sealed class Servicios
    {
        public MongoServiceDatabase Db { get; }
        public ZaltanoAdminService Admin { get; }
        public IMapper Mapper { get; }
        public Almacen Almacen { get; }

        public Servicios(MongoServiceDatabase db)
        {
            Db = db;
            Admin = new ZaltanoAdminService(NullLogger<ZaltanoAdminService>.Instance, db);
            Mapper = new MapperConfiguration(c => c.AddProfile(new MapperProfile())).CreateMapper();
            Almacen = new Almacen(db);
        }

        public ZaltanoMongoService CrearServicioMongo(ClaimsPrincipal usuario)
        {
            return new ZaltanoMongoService(NullLogger<ZaltanoMongoService>.Instance, Mapper, usuario, Db, Admin);
        }
    }

    public sealed class ServidorApi
    {
        readonly HttpListener listener = new HttpListener();
        readonly Servicios servicios;
        readonly Sesiones sesiones;
        readonly Dictionary<string, Ruta> rutas = Rutas.Leer();
        readonly string versionMinima;

        public ServidorApi(int puerto, MongoServiceDatabase db, Sesiones sesiones, string versionMinima)
        {
            listener.Prefixes.Add($"http://127.0.0.1:{puerto}/");
            servicios = new Servicios(db);
            this.sesiones = sesiones;
            this.versionMinima = versionMinima;
        }

        public void Iniciar()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext contexto;
                    try { contexto = listener.GetContext(); }
                    catch (Exception) { return; }
                    Task.Run(() => Atender(contexto));
                }
            }) { IsBackground = true, Name = "zaltano-api" }.Start();
        }

        async Task Atender(HttpListenerContext contexto)
        {
            var pedido = contexto.Request;
            int estado = 200;
            object respuesta = null;
            string ruta = null;
            try
            {
                string camino = pedido.Url.AbsolutePath.Trim('/');
                int api = ("/" + camino + "/").IndexOf("/api/", StringComparison.OrdinalIgnoreCase);
                ruta = api < 0 ? camino : camino.Substring(Math.Min(api + 4, camino.Length)).Trim('/');
                var definicion = Buscar(ruta) ?? throw new Rechazo(404, "No existe la ruta " + ruta);
                var p = new Pedido
                {
                    Accion = ruta.Split('/').Last(),
                    Servicios = servicios,
                    Ip = Ip(pedido),
                    Cancelacion = CancellationToken.None,
                    Cuerpo = LeerCuerpo(pedido)
                };
                foreach (string clave in pedido.QueryString.AllKeys.Where(k => k != null)) p.Query[clave] = pedido.QueryString[clave];
                string autorizacion = pedido.Headers["Authorization"];
                if (autorizacion != null && autorizacion.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
                    p.Usuario = sesiones.Validar(p.Token = autorizacion.Substring(7).Trim());
                if (p.Usuario == null)
                {
                    if (!definicion.Anonima) throw new Rechazo(401, "Token inválido o vencido");
                    p.Usuario = new ClaimsPrincipal(new ClaimsIdentity());
                }
                respuesta = await Ejecutar(definicion, p);
                if (respuesta == null && definicion.NotFound) throw new Rechazo(404, "");
            }
            catch (Exception ex)
            {
                (estado, respuesta) = Error(ex);
                if (estado == 500) Console.Error.WriteLine($"{ruta}: {ex}");
            }
            Escribir(contexto.Response, estado, respuesta);
        }

        static string Ip(HttpListenerRequest pedido)
        {
            try { return pedido.RemoteEndPoint?.Address.ToString(); }
            catch (NullReferenceException) { return null; } // Mono, con la conexión ya cerrada
        }

        Ruta Buscar(string ruta)
        {
            if (rutas.TryGetValue(ruta, out var r)) return r;
            int barra = ruta.LastIndexOf('/');
            return barra > 0 && rutas.TryGetValue(ruta.Substring(0, barra) + "/*", out r) ? r : null;
        }

        static JToken LeerCuerpo(HttpListenerRequest pedido)
        {
            if (!pedido.HasEntityBody) return null;
            Stream flujo = pedido.InputStream;
            string codificacion = pedido.Headers["Content-Encoding"] ?? "";
            if (codificacion.IndexOf("gzip", StringComparison.OrdinalIgnoreCase) >= 0) flujo = new GZipStream(flujo, CompressionMode.Decompress);
            else if (codificacion.IndexOf("deflate", StringComparison.OrdinalIgnoreCase) >= 0) flujo = new DeflateStream(flujo, CompressionMode.Decompress);
            using (var lector = new StreamReader(flujo, Encoding.UTF8))
            {
                var texto = lector.ReadToEnd();
                return string.IsNullOrWhiteSpace(texto) ? null : JToken.Parse(texto);
            }
        }

        async Task<object> Ejecutar(Ruta ruta, Pedido p)
        {
            if (ruta.NoImplementada) throw new Rechazo(501, "El servidor de la API no está en el proyecto para " + ruta.Clave);
            if (ruta.Especial != null) return await Especial(ruta.Especial, p);

            var llamadas = ruta.Alternativas.Count == 1 ? ruta.Alternativas[0]
                         : ruta.Alternativas.OrderByDescending(a => p.Puntaje(a[0])).First();
            var objeto = new JObject();
            object resultado = null;
            foreach (var ll in llamadas)
            {
                var r = await p.Ejecutar(ll);
                if (r is Pedido.Omitida) continue;
                r = Convencion(r, ruta);
                if (ll.Nombre != null) objeto[ll.Nombre] = r == null ? JValue.CreateNull() : JToken.FromObject(r, Pedido.Serializador);
                else resultado = r;
            }
            if (llamadas.Any(ll => ll.Nombre != null)) return objeto;
            if (ruta.Devolver != null) resultado = p.Argumentos[ruta.Devolver];
            if (ruta.MensajeFalso != null && resultado is bool b && !b) throw new Rechazo(400, ruta.MensajeFalso);
            if (ruta.Elegir != null && resultado != null)
            {
                resultado = JArray.FromObject(resultado, Pedido.Serializador).OfType<JObject>().FirstOrDefault(e =>
                    ruta.Elegir.All(c => string.Equals((string)e.SelectToken(c.Key), (string)p.Valor(c.Value), StringComparison.OrdinalIgnoreCase)));
            }
            if (ruta.Nombres != null && resultado != null)
            {
                var items = Items(resultado);
                if (ruta.NotFound && items[0] == null) return null;
                var nombrado = new JObject();
                for (int i = 0; i < ruta.Nombres.Length; i++)
                    nombrado[ruta.Nombres[i]] = items[i] == null ? JValue.CreateNull() : JToken.FromObject(items[i], Pedido.Serializador);
                return nombrado;
            }
            if (ruta.Base64 && resultado is string base64) return Convert.FromBase64String(base64);
            return resultado;
        }

        /// <summary>(bool ok, string mensaje[, x]) de 012: 400 con el mensaje si no se pudo; si se pudo, x (o el mensaje).</summary>
        static object Convencion(object r, Ruta ruta)
        {
            if (r == null || ruta.Nombres != null || !r.GetType().FullName.StartsWith("System.ValueTuple`")) return r;
            var campos = r.GetType().GetFields();
            if (campos.Length < 2 || campos[0].FieldType != typeof(bool) || campos[1].FieldType != typeof(string)) return r;
            if (!(bool)campos[0].GetValue(r)) throw new Rechazo(400, (string)campos[1].GetValue(r) ?? "");
            return campos.Length > 2 ? campos[2].GetValue(r) : campos[1].GetValue(r);
        }

        static object[] Items(object tupla)
        {
            return tupla.GetType().FullName.StartsWith("System.ValueTuple`")
                ? tupla.GetType().GetFields().OrderBy(f => f.Name).Select(f => f.GetValue(tupla)).ToArray()
                : new[] { tupla };
        }

        async Task<object> Especial(string nombre, Pedido p)
        {
            var admin = servicios.Admin;
            switch (nombre)
            {
                case "Login":
                {
                    var usuario = sesiones.Buscar((string)p.Valor("UserName"), (string)p.Valor("Password"));
                    if (usuario == null)
                        throw new Rechazo(400, JsonConvert.SerializeObject(new Dictionary<string, string[]> { ["Login"] = new[] { "Usuario o contraseña incorrectos." } }));
                    string sessionId = Guid.NewGuid().ToString("N");
                    var (acceso, refresco) = sesiones.Emitir(usuario, sessionId);
                    var proyecto = p.Presente("Proyecto") ? (Proyecto)(int)p.Valor("Proyecto") : Proyecto.Escritorio;
                    await admin.AgregarAccessToken(usuario.Id, usuario.Nombre, p.Ip, usuario.NroClientePrivenex, sessionId, acceso, refresco, sesiones.DuracionRefresh, proyecto, p.Cancelacion);
                    return new { AccessToken = acceso, RefreshToken = refresco };
                }
                case "Refresh":
                {
                    string accesoViejo = (string)p.Valor("AccessToken"), refrescoViejo = (string)p.Valor("RefreshToken");
                    var principal = sesiones.Validar(accesoViejo, false) ?? throw new Rechazo(400, "Access token inválido");
                    int id = int.Parse(principal.FindFirst(ClaimTypes.NameIdentifier).Value);
                    var usuario = sesiones.BuscarPorId(id);
                    string guardado = await admin.GetRefreshToken(id, accesoViejo, p.Cancelacion);
                    if (usuario == null || guardado == null || guardado != refrescoViejo) throw new Rechazo(400, "Refresh token inválido o vencido");
                    var (acceso, refresco) = sesiones.Emitir(usuario, principal.FindFirst("SessionId").Value);
                    await admin.ReemplazarTokens(id, usuario.Nombre, p.Ip, usuario.NroClientePrivenex, accesoViejo, refrescoViejo, acceso, refresco, p.Cancelacion);
                    return new { AccessToken = acceso, RefreshToken = refresco };
                }
                case "LogOut":
                    sesiones.Revocar(await admin.CerrarSesion(p.NroClientePrivenex, int.Parse(p.Usuario.FindFirst(ClaimTypes.NameIdentifier).Value),
                        p.Usuario.FindFirst("SessionId").Value, p.Cancelacion));
                    return null;
                case "Empresas":
                    return sesiones.EmpresasDe(p.Usuario);
                case "Mantenimiento":
                    return new { EnMantenimiento = await admin.GetMantenimiento() };
                case "VersionMinima":
                    return versionMinima;
                case "Ping":
                    return "pong";
                case "InsertArticulosACatalogo": case "MoverArticulosACatalogo":
                    return await Compuestas.Ejecutar(nombre, p);
                default:
                    return await Caratulas.Ejecutar(nombre, p) ?? throw new InvalidOperationException("Ruta especial desconocida: " + nombre);
            }
        }

        static (int, object) Error(Exception ex)
        {
            while ((ex is TargetInvocationException || ex is AggregateException) && ex.InnerException != null) ex = ex.InnerException;
            switch (ex)
            {
                case Rechazo r: return (r.Estado, r.Message);
                case UsuarioNoObtuvoLockException _: return (422, "No se pudo completar la operación porque otro usuario está realizando la misma operación");
                case CaratulaBloqueadaException c: return (400, c.Message == new CaratulaBloqueadaException().Message ? "La carátula está bloqueada" : c.Message);
                case ErrorInternoException e: return (599, e.Message);
                case ArgumentException _:
                case FormatException _:
                case JsonException _:
                case InvalidCastException _:
                    return (400, ex.Message);
                default: return (500, ex.Message);
            }
        }

        static void Escribir(HttpListenerResponse respuesta, int estado, object cuerpo)
        {
            try
            {
                byte[] bytes;
                respuesta.StatusCode = estado;
                if (estado == 599) respuesta.StatusDescription = "Error interno";
                if (cuerpo is byte[] b) { bytes = b; respuesta.ContentType = "application/octet-stream"; }
                else if (cuerpo is string s && (estado != 400 || !s.StartsWith("{"))) { bytes = Encoding.UTF8.GetBytes(s); respuesta.ContentType = "text/plain; charset=utf-8"; }
                else if (cuerpo is string json) { bytes = Encoding.UTF8.GetBytes(json); respuesta.ContentType = "application/json; charset=utf-8"; }
                else { bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(cuerpo, Pedido.Ajustes)); respuesta.ContentType = "application/json; charset=utf-8"; }
                respuesta.ContentLength64 = bytes.Length;
                respuesta.OutputStream.Write(bytes, 0, bytes.Length);
                respuesta.OutputStream.Close();
            }
            catch (Exception ex) when (ex is HttpListenerException || ex is IOException || ex is ObjectDisposedException)
            {
                // el cliente cortó la conexión
            }
        }
    }
}

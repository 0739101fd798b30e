// Stands in for the product's Login and DatosGenericos APIs: the HTTP side. HttpListener on 127.0.0.1; takes the path
// after "api/" (doubled slashes allowed: some base URLs end in "/" and the caller adds "/api/..."), the query and the
// JSON body, runs the route of Rutas (or a list of "Datos") and answers JSON: 200 with the result (null included),
// 401/404/409 with a message where the route refuses, 404 for a route it does not serve.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LoginApiServidor
{
    public sealed class Rechazo : Exception
    {
        public int Estado { get; }
        public Rechazo(int estado, string mensaje) : base(mensaje) { Estado = estado; }
    }

    public sealed class Pedido
    {
        public NameValueCollection Query { get; set; } = new NameValueCollection();
        public JToken Cuerpo { get; set; }
        public JObject B => Cuerpo as JObject ?? new JObject();

        /// <summary>Un valor de la query o, si no está, del cuerpo JSON.</summary>
        public string Q(string nombre) => Query[nombre] ?? (string)B[nombre];
        public int? IN(string nombre) => int.TryParse(Q(nombre), out int v) ? v : (int?)null;
        public int I(string nombre) => IN(nombre) ?? throw new Rechazo(400, "Falta el parámetro " + nombre);
        public bool Bo(string nombre) => Q(nombre) is string v && (v == "1" || v.Equals("true", StringComparison.OrdinalIgnoreCase));
    }

    public sealed class Servidor
    {
        readonly HttpListener listener = new HttpListener();
        readonly Almacen almacen;
        readonly Dictionary<string, Func<Pedido, object>> rutas;
        readonly object bloqueo = new object();

        public Servidor(int puerto, Almacen almacen)
        {
            listener.Prefixes.Add($"http://127.0.0.1:{puerto}/");
            this.almacen = almacen;
            rutas = Rutas.Crear(almacen);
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
            }) { IsBackground = true, Name = "login-api" }.Start();
        }

        void Atender(HttpListenerContext contexto)
        {
            var pedido = contexto.Request;
            string camino = string.Join("/", pedido.Url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
            int api = ("/" + camino + "/").IndexOf("/api/", StringComparison.OrdinalIgnoreCase);
            string ruta = api < 0 ? camino : camino.Substring(Math.Min(api + 4, camino.Length));
            int estado = 200;
            object respuesta;
            try
            {
                var p = new Pedido { Cuerpo = LeerCuerpo(pedido) };
                foreach (string clave in pedido.QueryString.AllKeys.Where(k => k != null)) p.Query[clave] = pedido.QueryString[clave];
                lock (bloqueo)
                {
                    if (rutas.TryGetValue(ruta, out var accion)) respuesta = accion(p);
                    else if (ruta.StartsWith("Datos/", StringComparison.OrdinalIgnoreCase) && almacen.Datos(ruta.Substring(6)) is JToken lista) respuesta = lista;
                    else throw new Rechazo(404, "No existe la ruta " + ruta);
                    respuesta = JsonConvert.SerializeObject(respuesta);
                }
            }
            catch (Exception ex)
            {
                estado = ex is Rechazo r ? r.Estado : 500;
                respuesta = JsonConvert.SerializeObject(new { Message = ex.Message });
                if (estado == 500) Console.Error.WriteLine(ruta + ": " + ex);
            }
            Console.WriteLine($"{pedido.HttpMethod} {ruta} {estado}");
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes((string)respuesta);
                contexto.Response.StatusCode = estado;
                contexto.Response.ContentType = "application/json; charset=utf-8";
                contexto.Response.ContentLength64 = bytes.Length;
                contexto.Response.OutputStream.Write(bytes, 0, bytes.Length);
                contexto.Response.Close();
            }
            catch (Exception ex) { Console.Error.WriteLine(ruta + ": " + ex.Message); }
        }

        static JToken LeerCuerpo(HttpListenerRequest pedido)
        {
            if (!pedido.HasEntityBody) return null;
            using (var lector = new StreamReader(pedido.InputStream, Encoding.UTF8))
            {
                string texto = lector.ReadToEnd();
                return string.IsNullOrWhiteSpace(texto) ? null : JToken.Parse(texto);
            }
        }
    }
}

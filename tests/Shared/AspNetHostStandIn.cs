// Test helper (link it into a test project, with ProcesoStandIn.cs): serves a web application of the repository (a part
// folder holding Global.asax, Web.config and bin/) with the IIS stand-in (stubs/AspNetHost; AspNetHost.exe reaches the
// test output through <ProjectReference Include="../../stubs/AspNetHost/AspNetHost.csproj" />) on a free 127.0.0.1 port.
// The site is served from a temporary folder holding a copy of its Global.asax, Views/, Recursos/ and Web.config, the last with the
// given connection strings and appSettings put in (the stand-ins' ports are only known once they run), and a link to
// its bin/.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace Privenex.Tests.Shared
{
    public sealed class AspNetHostStandIn : IDisposable
    {
        readonly ProcesoStandIn proceso;

        public int Puerto { get; }
        public string RutaVirtual { get; }
        public string Url => "http://127.0.0.1:" + Puerto + RutaVirtual.TrimEnd('/') + "/";
        public string Carpeta { get; }

        /// <summary>What the host printed: the application's log lines and its errors.</summary>
        public string Salida => proceso.Salida;

        /// <param name="parte">The site's folder under the repository root, e.g. "Privenex.Coordinador.Api".</param>
        /// <param name="conexiones">connectionStrings to set (name, connection string).</param>
        /// <param name="ajustes">appSettings to set (key, value); "{Url}" in a value becomes the site's own URL.</param>
        /// <param name="rutaVirtual">The site's virtual path, e.g. "/WebApp".</param>
        public static AspNetHostStandIn Iniciar(string parte, IDictionary<string, string> conexiones = null, IDictionary<string, string> ajustes = null, string rutaVirtual = "/")
            => new AspNetHostStandIn(parte, conexiones ?? new Dictionary<string, string>(), ajustes ?? new Dictionary<string, string>(), rutaVirtual);

        AspNetHostStandIn(string parte, IDictionary<string, string> conexiones, IDictionary<string, string> ajustes, string rutaVirtual)
        {
            RutaVirtual = rutaVirtual;
            string sitio = Path.Combine(Raiz(), parte);
            Carpeta = Path.Combine(Path.GetTempPath(), "aspnethost-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Carpeta);
            File.Copy(Path.Combine(sitio, "Global.asax"), Path.Combine(Carpeta, "Global.asax"));
            CopiarCarpeta(Path.Combine(sitio, "Views"), Path.Combine(Carpeta, "Views"));
            CopiarCarpeta(Path.Combine(sitio, "Recursos"), Path.Combine(Carpeta, "Recursos"));
            Ejecutar("ln", "-s \"" + Path.Combine(sitio, "bin") + "\" \"" + Path.Combine(Carpeta, "bin") + "\"");

            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AspNetHost.exe");
            Puerto = ProcesoStandIn.PuertoLibre();
            EscribirWebConfig(Path.Combine(sitio, "Web.config"), Path.Combine(Carpeta, "Web.config"), conexiones, ajustes.ToDictionary(a => a.Key, a => a.Value.Replace("{Url}", Url)));
            proceso = new ProcesoStandIn(exe, "--dir \"" + Carpeta + "\" --port " + Puerto + " --vpath " + rutaVirtual, "escuchando", Carpeta);
            if (!proceso.Esperar(60))
            {
                Dispose();
                throw new InvalidOperationException("The ASP.NET host stand-in did not start " + parte + ":\n" + Salida);
            }
        }

        /// <summary>GET of a path of the site; the status code and the body.</summary>
        public (HttpStatusCode Estado, string Cuerpo) Get(string ruta, CookieContainer cookies = null) => Enviar("GET", ruta, null, cookies);

        /// <summary>POST of a form (application/x-www-form-urlencoded) to a path of the site.</summary>
        public (HttpStatusCode Estado, string Cuerpo) Post(string ruta, string formulario, CookieContainer cookies = null) => Enviar("POST", ruta, formulario, cookies);

        (HttpStatusCode, string) Enviar(string metodo, string ruta, string formulario, CookieContainer cookies)
        {
            var pedido = (HttpWebRequest)WebRequest.Create(Url + ruta.TrimStart('/'));
            pedido.Method = metodo;
            pedido.Timeout = 300000;
            pedido.AllowAutoRedirect = false;
            pedido.CookieContainer = cookies ?? new CookieContainer();
            if (formulario != null)
            {
                byte[] datos = Encoding.UTF8.GetBytes(formulario);
                pedido.ContentType = "application/x-www-form-urlencoded";
                using (var s = pedido.GetRequestStream()) s.Write(datos, 0, datos.Length);
            }
            HttpWebResponse respuesta;
            try { respuesta = (HttpWebResponse)pedido.GetResponse(); }
            catch (WebException ex) when (ex.Response != null) { respuesta = (HttpWebResponse)ex.Response; }
            using (respuesta)
            using (var lector = new StreamReader(respuesta.GetResponseStream(), Encoding.UTF8))
                return (respuesta.StatusCode, lector.ReadToEnd());
        }

        static void EscribirWebConfig(string origen, string destino, IDictionary<string, string> conexiones, IDictionary<string, string> ajustes)
        {
            var doc = XDocument.Load(origen);
            void Poner(string seccion, string atributoClave, string atributoValor, string clave, string valor)
            {
                var padre = doc.Root.Element(seccion) ?? new XElement(seccion);
                if (padre.Parent == null) doc.Root.AddFirst(padre);
                var elemento = padre.Elements("add").FirstOrDefault(e => (string)e.Attribute(atributoClave) == clave);
                if (elemento == null) padre.Add(elemento = new XElement("add", new XAttribute(atributoClave, clave)));
                elemento.SetAttributeValue(atributoValor, valor);
            }
            foreach (var c in conexiones) Poner("connectionStrings", "name", "connectionString", c.Key, c.Value);
            foreach (var a in ajustes) Poner("appSettings", "key", "value", a.Key, a.Value);
            doc.Save(destino);
        }

        static void CopiarCarpeta(string origen, string destino)
        {
            if (!Directory.Exists(origen)) return;
            foreach (string archivo in Directory.GetFiles(origen, "*", SearchOption.AllDirectories))
            {
                string copia = Path.Combine(destino, archivo.Substring(origen.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(copia));
                File.Copy(archivo, copia);
            }
        }

        static string Raiz()
        {
            for (var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
                if (File.Exists(Path.Combine(d.FullName, "Privenex.sln"))) return d.FullName;
            throw new DirectoryNotFoundException("Privenex.sln not found above " + AppDomain.CurrentDomain.BaseDirectory);
        }

        static void Ejecutar(string programa, string argumentos)
        {
            using (var p = Process.Start(new ProcessStartInfo(programa, argumentos) { UseShellExecute = false, CreateNoWindow = true }))
                p.WaitForExit();
        }

        public void Dispose()
        {
            proceso.Dispose();
            // The link to the site's bin/ goes first (rm without -r removes the link only), then the copy.
            string bin = Path.Combine(Carpeta, "bin");
            Ejecutar("rm", "-f \"" + bin + "\"");
            if (Directory.Exists(bin)) return;
            try { Directory.Delete(Carpeta, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }
    }
}

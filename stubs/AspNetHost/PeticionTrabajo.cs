// Stands in for IIS: the HttpWorkerRequest through which HttpRuntime reads one request (method, path, query, headers,
// cookies, body) and writes its answer (status, headers, Set-Cookie, body), which is kept in memory until the end.
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Web;
using Microsoft.Win32.SafeHandles;

namespace AspNetHost
{
    public sealed class PeticionTrabajo : HttpWorkerRequest
    {
        readonly Peticion peticion;
        readonly string appVirtual, appFisica, ruta, query, rutaArchivo, infoRuta;
        readonly Resultado resultado = new Resultado();
        readonly MemoryStream salida = new MemoryStream();
        readonly ManualResetEventSlim fin = new ManualResetEventSlim();

        public PeticionTrabajo(Peticion peticion, string appVirtual, string appFisica)
        {
            this.peticion = peticion;
            this.appVirtual = appVirtual;
            this.appFisica = appFisica;
            string cruda = peticion.UrlCruda ?? "/";
            int q = cruda.IndexOf('?');
            ruta = HttpUtility.UrlDecode(q >= 0 ? cruda.Substring(0, q) : cruda);
            query = q >= 0 ? cruda.Substring(q + 1) : "";
            // "/x/Servicio.asmx/Metodo": the file is the first segment with an extension that exists; the rest is PathInfo.
            rutaArchivo = ruta;
            infoRuta = "";
            for (int i = ruta.IndexOf('/', 1); i > 0; i = ruta.IndexOf('/', i + 1))
            {
                string previa = ruta.Substring(0, i);
                if (Path.HasExtension(previa) && File.Exists(MapPath(previa)))
                {
                    rutaArchivo = previa;
                    infoRuta = ruta.Substring(i);
                    break;
                }
            }
        }

        public Resultado Esperar(TimeSpan limite)
        {
            if (!fin.Wait(limite)) throw new TimeoutException("HttpRuntime no terminó la petición " + peticion.UrlCruda);
            resultado.Cuerpo = salida.ToArray();
            return resultado;
        }

        string Encabezado(string nombre) =>
            peticion.Encabezados.FirstOrDefault(e => string.Equals(e[0], nombre, StringComparison.OrdinalIgnoreCase))?[1];

        // Request
        public override string GetUriPath() => ruta;
        public override string GetQueryString() => query;
        public override byte[] GetQueryStringRawBytes() => Encoding.ASCII.GetBytes(query);
        public override string GetRawUrl() => peticion.UrlCruda;
        public override string GetHttpVerbName() => peticion.Metodo;
        public override string GetHttpVersion() => peticion.Version;
        public override string GetRemoteAddress() => peticion.IpRemota;
        public override int GetRemotePort() => peticion.PuertoRemoto;
        public override string GetRemoteName() => peticion.IpRemota;
        public override string GetLocalAddress() => "127.0.0.1";
        public override int GetLocalPort() => peticion.PuertoLocal;
        public override string GetServerName() => (Encabezado("Host") ?? "127.0.0.1").Split(':')[0];
        public override string GetFilePath() => rutaArchivo;
        public override string GetFilePathTranslated() => MapPath(rutaArchivo);
        public override string GetPathInfo() => infoRuta;
        public override string GetAppPath() => appVirtual;
        public override string GetAppPathTranslated() => appFisica;
        public override string GetServerVariable(string name)
        {
            switch (name)
            {
                case "SERVER_SOFTWARE": return "AspNetHost (stand-in)";
                case "HTTPS": return "off";
                case "SERVER_PROTOCOL": return peticion.Version;
                default: return null;
            }
        }

        public override string MapPath(string virtualPath)
        {
            string relativa = virtualPath ?? "";
            if (relativa.StartsWith("~")) relativa = relativa.Substring(1);
            string app = appVirtual.TrimEnd('/');
            if (app.Length > 0 && relativa.StartsWith(app, StringComparison.OrdinalIgnoreCase)) relativa = relativa.Substring(app.Length);
            relativa = relativa.TrimStart('/').Replace('/', Path.DirectorySeparatorChar);
            return Path.Combine(appFisica, relativa);
        }

        public override string GetKnownRequestHeader(int index) => Encabezado(GetKnownRequestHeaderName(index));
        public override string GetUnknownRequestHeader(string name) => Encabezado(name);
        public override string[][] GetUnknownRequestHeaders() =>
            peticion.Encabezados.Where(e => GetKnownRequestHeaderIndex(e[0]) < 0).ToArray();

        public override byte[] GetPreloadedEntityBody() => peticion.Cuerpo;
        public override int GetPreloadedEntityBodyLength() => peticion.Cuerpo.Length;
        public override bool IsEntireEntityBodyIsPreloaded() => true;
        public override int GetTotalEntityBodyLength() => peticion.Cuerpo.Length;
        public override int ReadEntityBody(byte[] buffer, int size) => 0;
        public override int ReadEntityBody(byte[] buffer, int offset, int size) => 0;
        public override bool IsClientConnected() => !fin.IsSet;

        // Response
        public override void SendStatus(int statusCode, string statusDescription)
        {
            resultado.Estado = statusCode;
            resultado.Descripcion = statusDescription;
        }

        public override void SendKnownResponseHeader(int index, string value) =>
            resultado.Encabezados.Add(new[] { GetKnownResponseHeaderName(index), value });

        public override void SendUnknownResponseHeader(string name, string value) =>
            resultado.Encabezados.Add(new[] { name, value });

        public override void SendCalculatedContentLength(int contentLength) { }
        public override void SendCalculatedContentLength(long contentLength) { }

        public override void SendResponseFromMemory(byte[] data, int length) => salida.Write(data, 0, length);

        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (var archivo = File.OpenRead(filename)) Copiar(archivo, offset, length);
        }

        public override void SendResponseFromFile(IntPtr handle, long offset, long length)
        {
            using (var archivo = new FileStream(new SafeFileHandle(handle, false), FileAccess.Read)) Copiar(archivo, offset, length);
        }

        void Copiar(Stream archivo, long offset, long length)
        {
            if (length < 0) length = archivo.Length - offset;
            archivo.Seek(offset, SeekOrigin.Begin);
            var buffer = new byte[81920];
            while (length > 0)
            {
                int leidos = archivo.Read(buffer, 0, (int)Math.Min(buffer.Length, length));
                if (leidos <= 0) break;
                salida.Write(buffer, 0, leidos);
                length -= leidos;
            }
        }

        // HttpRuntime ends a request with EndOfRequest; when it answers an error of the application's start it only
        // flushes the last time and closes the connection.
        public override void FlushResponse(bool finalFlush)
        {
            if (finalFlush) fin.Set();
        }

        public override void CloseConnection() => fin.Set();
        public override void EndOfRequest() => fin.Set();
    }
}

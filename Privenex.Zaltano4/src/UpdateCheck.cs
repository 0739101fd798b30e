/*
 * Once an hour, checks an XML document at the UrlXmlActualizacion setting for a newer version,
 * downloads it to the temp folder and checks its hash. Only then is the file path passed to the
 * callback. Each tick stops the timer and awaits DescargarActualizacion. On success it calls the
 * callback once and leaves the timer stopped; otherwise it restarts the timer to retry an hour
 * later. The timer is the only shared resource, and Dispose releases it.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Timers;
using System.Xml.Linq;

namespace Privenex.Zaltano4
{
    public class UpdateCheck : IDisposable
    {
        private readonly Timer timer;

        private readonly Action<string> callbackActualizacionLista;

        bool disposedValue;

        public UpdateCheck(Action<string> callbackActualizacionLista)
        {
            this.callbackActualizacionLista = callbackActualizacionLista ?? throw new ArgumentNullException(nameof(callbackActualizacionLista));

            // The first check runs one hour after construction, not immediately.
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so the callback does not
            // run on the UI thread.
            timer = new Timer(TimeSpan.FromHours(1).TotalMilliseconds);
            timer.Elapsed += Timer_Elapsed;
            timer.Enabled = true;
        }

        public static async Task<(ResultadoDescargaActualizacion resultado, string path)> DescargarActualizacion()
        {
            try
            {
                string url = System.Configuration.ConfigurationManager.AppSettings["UrlXmlActualizacion"];

                Program.Logger.Debug("Buscando actualizacion en " + url);

                using (WebClient client = new WebClient())
                {
                    XDocument xml = XDocument.Parse(await client.DownloadStringTaskAsync(url));


                    // A missing element or an unparsable version string throws here and falls to
                    // the catch, which returns Error.
                    if (Version.Parse(xml.Root.Element("newversion").Value) > Program.VersionAplicacion)
                    {
                        Program.Logger.Debug("Actualizacion encontrada. Descargando");

                        string urlNuevaVersion = xml.Root.Element("url").Value;

                        // The temp file is named after the last segment of the download URL, e.g.
                        // .../Setup.exe becomes Setup.exe in the temp folder.
                        string pathArchivoTemporal = Path.Combine(Path.GetTempPath(), Path.GetFileName(urlNuevaVersion));

                        await client.DownloadFileTaskAsync(urlNuevaVersion, pathArchivoTemporal);

                        //Verificar hash
                        string miHash = xml.Root.Element("hash").Value;

                        string hashArchivoDescargado = GetHash(pathArchivoTemporal);

                        // This is an exact string comparison, so the XML hash must be lowercase
                        // hex without separators to match GetHash's output.
                        if (miHash == hashArchivoDescargado)
                        {
                            Program.Logger.Debug("Actualizacion descargada exitosamente");

                            return (ResultadoDescargaActualizacion.OK, pathArchivoTemporal);
                        }
                        else
                        {
                            Program.Logger.Warning("Error al descargar actualizacion. Volviendo a intentar");

                            return (ResultadoDescargaActualizacion.Error, null);
                        }
                    }

                    Program.Logger.Debug("No hay actualizacion");

                    return (ResultadoDescargaActualizacion.NoHayActualizacion, null);
                }
            }
            catch (Exception e)
            {
                Program.Logger.Error(e, "Error al buscar actualizacion");
                return (ResultadoDescargaActualizacion.Error, null);
            }
        }

        private async void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopping the timer first keeps a slow download from overlapping with the next tick.
            timer.Enabled = false;

            var (resultado, path) = await DescargarActualizacion();

            if (resultado == ResultadoDescargaActualizacion.OK)
            {
                callbackActualizacionLista(path);
            }
            else
            {
                timer.Enabled = true;
            }
        }

        static string GetHash(string pathArchivo)
        {
            using (SHA384 sha256 = SHA384.Create())
            {

                using (FileStream stream = File.OpenRead(pathArchivo))
                {
                    // BitConverter yields "AB-01-..."; removing the dashes and lowercasing gives
                    // "ab01...", the 96-character hex form of a SHA-384 digest.
                    return BitConverter.ToString(sha256.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
                }
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes every Dispose call after the first do nothing.
            if (!disposedValue)
            {
                if (disposing)
                {
                    timer?.Dispose();
                }

                disposedValue = true;
            }
        }
        public void Dispose()
        {
            // No cambie este código. Coloque el código de limpieza en el método "Dispose(bool disposing)".
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
}

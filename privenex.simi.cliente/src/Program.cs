using System;
using System.Net;
using System.Net.Http;
using System.Windows.Forms;
using Privenex.Util.Log;

namespace privenex.simi.cliente
{
    static class Program
    {
        public const string NombrePrograma = "Privenex SIMI";

        /// <summary>
        /// Un solo HttpClient para todo el programa (web service SIMI y actualizaciones), con el proxy
        /// de la configuracion cuando UsarProxy esta activo.
        /// </summary>
        public static readonly Lazy<HttpClient> HttpClient = new Lazy<HttpClient>(() =>
        {
            var config = new AppConfig();
            var handler = new HttpClientHandler();
            if (config.UsarProxy)
            {
                handler.UseProxy = true;
                handler.Proxy = new WebProxy(config.HostProxy, config.PuertoProxy)
                {
                    Credentials = string.IsNullOrEmpty(config.UsuarioProxy) ? null : new NetworkCredential(config.UsuarioProxy, config.PasswordProxy)
                };
            }
            return new HttpClient(handler);
        });

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Logger.Info("Iniciando " + NombrePrograma);
            DAL.AccesoDatos.Inicializar(new AppConfig().UsarDatosZaltano);
            Application.Run(new CustomApplicationContext());
        }
    }
}

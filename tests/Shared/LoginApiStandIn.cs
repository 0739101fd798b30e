// Test helper (link it into a test project, with ProcesoStandIn.cs and Configuracion.cs): starts the
// Login/DatosGenericos API stand-in (stubs/LoginApi) as a child process on a free 127.0.0.1 port and stops it on
// Dispose. LoginApi.exe and its datos.json reach the test output through
// <ProjectReference Include="../../stubs/LoginApi/LoginApi.csproj" />; LOGINAPI_STANDIN_EXE points elsewhere.
// ApuntarConfiguracion() sets the appSettings through which GarneRen.General reads the APIs' base URLs (UrlApiLogin,
// UrlApiLoginTest, UrlApiLoginEmpresa, UrlApiLoginAplicacion, UrlApiAccesoLogin, UrlApiDatosGenericos) to this
// stand-in: the test project's App.config names them, the port is only known once the stand-in runs.
using System;
using System.IO;

namespace Privenex.Tests.Shared
{
    public sealed class LoginApiStandIn : IDisposable
    {
        public static readonly string[] ClavesUrl = { "UrlApiLogin", "UrlApiLoginTest", "UrlApiLoginEmpresa", "UrlApiLoginAplicacion", "UrlApiAccesoLogin", "UrlApiDatosGenericos" };

        readonly ProcesoStandIn proceso;

        public int Puerto { get; }
        public string Url => "http://127.0.0.1:" + Puerto + "/";

        /// <summary>What the stand-in printed: one line per request answered, and its errors.</summary>
        public string Salida => proceso.Salida;

        /// <param name="datos">Data file; null = the datos.json shipped with the stand-in (its users and lists).</param>
        public static LoginApiStandIn Iniciar(string datos = null) => new LoginApiStandIn(datos);

        LoginApiStandIn(string datos)
        {
            string exe = Environment.GetEnvironmentVariable("LOGINAPI_STANDIN_EXE");
            if (string.IsNullOrEmpty(exe)) exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LoginApi.exe");
            Puerto = ProcesoStandIn.PuertoLibre();
            string args = "--port " + Puerto + (datos != null ? " --datos \"" + Path.GetFullPath(datos) + "\"" : "");
            proceso = new ProcesoStandIn(exe, args, "escuchando");
            if (!proceso.Esperar(60))
            {
                Dispose();
                throw new InvalidOperationException("The Login API stand-in did not start on " + Url + ":\n" + Salida);
            }
        }

        /// <summary>Points the URL settings (ClavesUrl) of this process's config at the stand-in.</summary>
        public void ApuntarConfiguracion()
        {
            foreach (string clave in ClavesUrl) Configuracion.Poner(clave, Url);
        }

        public void Dispose()
        {
            proceso.Dispose();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Dapper;
using Privenex.Tests.Shared;
using Xunit;

namespace Privenex.Coordinador.WebApp.Tests
{
    /// <summary>The Coordinador web application (005's controllers in their host) under the IIS stand-in at /WebApp,
    /// against the Coordinador database on the SQL Server stand-in, the Login API stand-in and the Coordinador API (003)
    /// with the Hyper-V host of the System.Management.Automation stand-in. Machines VM1-VM3 (10.0.0.1-3, off); the
    /// Login's admin (Coordinador admin) has VM1 and VM2, its operador only VM3, both with the Cabina service.</summary>
    public sealed class CoordinadorWebAppTests : IClassFixture<CoordinadorWebAppTests.Sitio>
    {
        public sealed class Sitio : IDisposable
        {
            public readonly SqlServerStandIn Sql = SqlServerStandIn.Iniciar(new[] { "Coordinador=sql/Coordinador.sql" });
            public readonly LoginApiStandIn Login = LoginApiStandIn.Iniciar();
            public readonly AspNetHostStandIn Api;
            public readonly AspNetHostStandIn Web;
            public readonly int AdminId;

            public Sitio()
            {
                string cadena = Sql.CadenaConexion("Coordinador");
                var conexiones = new Dictionary<string, string> { ["Server"] = cadena, ["ServerProduccion"] = cadena };
                Api = AspNetHostStandIn.Iniciar("Privenex.Coordinador.Api", conexiones);
                var ajustes = LoginApiStandIn.ClavesUrl.ToDictionary(k => k, k => Login.Url);
                ajustes["CoordinadorApi"] = Api.Url + "api/";
                Web = AspNetHostStandIn.Iniciar("Privenex.Coordinador.WebApp", conexiones, ajustes, "/WebApp");
                File.WriteAllLines(Path.Combine(Api.Carpeta, "hyperv-estado.txt"), new[] { "127.0.0.1\tVM1\tOff", "127.0.0.1\tVM2\tOff", "127.0.0.1\tVM3\tOff" });
                using (var db = Conexion())
                {
                    for (int i = 1; i <= 3; i++)
                    {
                        db.Execute("INSERT INTO VMS_MaquinasRensatix (Nombre, IP) VALUES (@Nombre, @IP)", new { Nombre = "VM" + i, IP = "10.0.0." + i });
                        db.Execute("INSERT INTO VMS_MaquinasMasterTableEstado (ID_MaquinaRensatix, ID_MaquinaEstado) VALUES (@i, 2)", new { i });
                    }
                    // Ended sessions on VM1 and VM2, whose tokens reach the machines' files.
                    db.Execute("INSERT INTO Coordinador_Sessions (Token, ServiceId, UserId, VirtualMachineId, DurationSeconds, Active) VALUES ('terminado1', 2, 1, 1, 600, 0), ('terminado2', 2, 1, 2, 600, 0)");
                    foreach (var (login, admin, maquinas) in new[] { (1, true, new[] { 1, 2 }), (2, false, new[] { 3 }) })
                    {
                        int id = db.QuerySingle<int>("INSERT INTO Coordinador_Users (Username, Admin, LoginUtilsId) VALUES (@login, @admin, @login); SELECT CAST(SCOPE_IDENTITY() AS int)", new { login, admin });
                        if (admin) AdminId = id;
                        db.Execute("INSERT INTO Coordinador_Users_Services (UserId, ServiceId) VALUES (@id, 1)", new { id });
                        foreach (int maquina in maquinas)
                            db.Execute("INSERT INTO Coordinador_Users_VirtualMachines (UserId, VirtualMachineId) VALUES (@id, @maquina)", new { id, maquina });
                    }
                }
            }

            /// <summary>Logs in as a browser does (the WebUtils login posts to WebUtilsLogin/Login) and keeps the cookies.</summary>
            public CookieContainer Ingresar(string usuario, string clave)
            {
                var cookies = new CookieContainer();
                var (estado, respuesta) = Web.Post("WebUtilsLogin/Login", "Usuario=" + Uri.EscapeDataString(usuario) + "&Password=" + clave + "&Proyecto=Privenex.Coordinador.WebApp&ValidarLogin=true", cookies);
                Assert.True(estado == HttpStatusCode.OK && respuesta.Contains(usuario), respuesta + Web.Salida);
                return cookies;
            }

            public SqlConnection Conexion() => new SqlConnection(Sql.CadenaConexion("Coordinador"));

            public void Dispose()
            {
                Web.Dispose();
                Api.Dispose();
                Login.Dispose();
                Sql.Dispose();
            }
        }

        readonly Sitio sitio;

        public CoordinadorWebAppTests(Sitio sitio) => this.sitio = sitio;

        [Fact]
        public void AccountLoginMuestraElLoginDeWebUtilsDelProyecto()
        {
            var (estado, pagina) = sitio.Web.Get("Account/Login");

            Assert.True(estado == HttpStatusCode.OK, pagina + sitio.Web.Salida);
            Assert.Contains("Login.Proyecto = 'Privenex.Coordinador.WebApp';", pagina);
            Assert.Contains("SubDirectorio = '/WebApp';", pagina);
        }

        [Fact]
        public void HomeMachinesListaLasMaquinasYCompartirAbreUnaSesionEnUnaLibre()
        {
            var cookies = sitio.Ingresar("admin@privenex.example", "Admin.2024");

            var (estado, pagina) = sitio.Web.Get("Home/Machines", cookies);
            Assert.True(estado == HttpStatusCode.OK, pagina + sitio.Web.Salida);
            Assert.Contains("<td>VM1</td>", pagina);
            Assert.Contains("<td>VM2</td>", pagina);

            (estado, pagina) = sitio.Web.Post("Home/Compartir", "UserId=" + sitio.AdminId + "&MachineId=2", cookies);
            Assert.True(estado == HttpStatusCode.OK, pagina + sitio.Web.Salida + sitio.Api.Salida);
            Assert.Contains("\"link\":\"http://10.0.0.2/\"", pagina);
            string token = Regex.Match(pagina, "\"token\":\"([^\"]+)\"").Groups[1].Value;
            Assert.NotEqual("", token);
            // The machine reports it is ready (Session/VmStart) and gets that session's token.
            Assert.Equal((HttpStatusCode.OK, token), sitio.Api.Get("api/Session/VmStart?Ip=10.0.0.2"));

            // Cabina is not multi-user: a second Compartir on the machine in use is refused.
            (estado, pagina) = sitio.Web.Post("Home/Compartir", "UserId=" + sitio.AdminId + "&MachineId=2", cookies);
            Assert.Contains("Error al obtener enlace.", pagina);
        }

        [Fact]
        public void HomeMachinesLlevaAlUsuarioDeUnaSolaMaquinaALaPaginaDeCarga()
        {
            var cookies = sitio.Ingresar("operador@privenex.example", "Operador.2024");

            var (estado, pagina) = sitio.Web.Get("Home/Machines", cookies);
            Assert.True(estado == HttpStatusCode.OK, pagina + sitio.Web.Salida + sitio.Api.Salida);
            Assert.Contains("Iniciando la máquina VM3", pagina);
            Assert.Contains("url=http://10.0.0.3/", pagina);
            string token = Regex.Match(pagina, "Token de la sesión: (\\S+)<").Groups[1].Value;

            // Back on the page, the token kept in the browser's cookie resumes the same session.
            (estado, pagina) = sitio.Web.Get("Home/Machines", cookies);
            Assert.Contains("Token de la sesión: " + token + "<", pagina);
            using (var db = sitio.Conexion())
                Assert.Equal(1, db.QuerySingle<int>("SELECT COUNT(*) FROM Coordinador_Sessions WHERE VirtualMachineId = 3"));

            // From another browser, without that token, the machine in use (Cabina) is not given a second session.
            (estado, pagina) = sitio.Web.Get("Home/Machines", sitio.Ingresar("operador@privenex.example", "Operador.2024"));
            Assert.Contains("Error al obtener enlace.", pagina);
        }

        [Fact]
        public void OuterUploadFilesSubeLosArchivosALaApi()
        {
            Subir("terminado1", "factura.pdf", "%PDF-1.4\n%%EOF");

            Assert.True(File.Exists(Path.Combine(sitio.Api.Carpeta, "App_Data", "Archivos", "10001", "factura.pdf")));
        }

        /// <summary>Uploads a file to the machine of the session's token as the browser does from Outer/UploadFiles.</summary>
        void Subir(string token, string nombre, string contenido)
        {
            var (estado, pagina) = sitio.Web.Get("Outer/UploadFiles?Token=" + token);
            Assert.True(estado == HttpStatusCode.OK, pagina + sitio.Web.Salida);
            Assert.Contains("<input type=\"hidden\" name=\"Inner\" value=\"True\" />", pagina);

            // The browser posts the form to its action, the API's File/VmUpload.
            string accion = Regex.Match(pagina, "action=\"([^\"]+)\"").Groups[1].Value;
            using (var cliente = new HttpClient())
            using (var formulario = new MultipartFormDataContent())
            {
                foreach (Match campo in Regex.Matches(pagina, "type=\"hidden\" name=\"(\\w+)\" value=\"([^\"]*)\""))
                    formulario.Add(new StringContent(campo.Groups[2].Value), campo.Groups[1].Value);
                formulario.Add(new ByteArrayContent(Encoding.ASCII.GetBytes(contenido)), "files", nombre);
                var respuesta = cliente.PostAsync(accion, formulario).Result;
                Assert.True(respuesta.StatusCode == HttpStatusCode.OK, accion + respuesta.Content.ReadAsStringAsync().Result + sitio.Api.Salida);
            }
        }

        [Fact]
        public void OuterDownloadDaElArchivoYDeleteLoBorra()
        {
            string carpeta = Path.Combine(sitio.Api.Carpeta, "App_Data", "Archivos", "10002");
            foreach (string nombre in new[] { "bajar.txt", "borrar.txt" })
                Subir("terminado2", nombre, "[DDT] " + nombre);

            Assert.Equal((HttpStatusCode.OK, "[DDT] bajar.txt"), sitio.Web.Get("Outer/Download?Token=terminado2&FileName=bajar.txt"));
            var (estado, _) = sitio.Web.Get("Outer/Delete?Token=terminado2&FileName=borrar.txt");
            Assert.Equal(HttpStatusCode.Found, estado);

            Assert.False(File.Exists(Path.Combine(carpeta, "bajar.txt")) || File.Exists(Path.Combine(carpeta, "borrar.txt")));
            using (var db = sitio.Conexion())
                Assert.Equal(new[] { "bajar.txt True True", "borrar.txt False True" }, db.Query<(string, bool, bool)>("SELECT FileName, Downloaded, Deleted FROM Coordinador_VmFiles WHERE VmId = 2 ORDER BY FileName").Select(f => f.Item1 + " " + f.Item2 + " " + f.Item3));
        }

        [Fact]
        public void OuterListFilesListaLosArchivosDeLaMaquinaDelToken()
        {
            Subir("terminado1", "despacho.txt", "[DDT]");

            var (estado, pagina) = sitio.Web.Get("Outer/ListFiles?Token=terminado1");

            Assert.True(estado == HttpStatusCode.OK, pagina + sitio.Web.Salida);
            Assert.Contains("Archivos de la máquina 10.0.0.1", pagina);
            Assert.Contains("<td>despacho.txt</td>", pagina);
            // The IP alone lists none of them.
            Assert.DoesNotContain("<td>despacho.txt</td>", sitio.Web.Get("Outer/ListFiles?Ip=10.0.0.1").Item2);

            // A link with only the token downloads the file of the token's machine.
            Assert.Equal((HttpStatusCode.OK, "[DDT]"), sitio.Web.Get("Outer/Download?Token=terminado1&FileName=despacho.txt"));
        }
    }
}

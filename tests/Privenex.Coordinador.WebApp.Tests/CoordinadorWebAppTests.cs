using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using Dapper;
using Privenex.Tests.Shared;
using Xunit;

namespace Privenex.Coordinador.WebApp.Tests
{
    /// <summary>The Coordinador web application (005's controllers in their host) under the IIS stand-in at /WebApp,
    /// against the Coordinador database on the SQL Server stand-in and the Login API stand-in.</summary>
    public sealed class CoordinadorWebAppTests : IClassFixture<CoordinadorWebAppTests.Sitio>
    {
        public sealed class Sitio : IDisposable
        {
            public readonly SqlServerStandIn Sql = SqlServerStandIn.Iniciar(new[] { "Coordinador=sql/Coordinador.sql" });
            public readonly LoginApiStandIn Login = LoginApiStandIn.Iniciar();
            public readonly AspNetHostStandIn Web;

            public Sitio()
            {
                string cadena = Sql.CadenaConexion("Coordinador");
                Web = AspNetHostStandIn.Iniciar("005_PrivenexCoordinadorWebAppControl",
                    new Dictionary<string, string> { ["Server"] = cadena, ["ServerProduccion"] = cadena },
                    LoginApiStandIn.ClavesUrl.ToDictionary(k => k, k => Login.Url), "/WebApp");
            }

            public SqlConnection Conexion() => new SqlConnection(Sql.CadenaConexion("Coordinador"));

            public void Dispose()
            {
                Web.Dispose();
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
        public void OuterListFilesListaLosArchivosDeLaMaquinaDelToken()
        {
            string archivo = Path.Combine(sitio.Web.Carpeta, "despacho.txt");
            File.WriteAllText(archivo, "[DDT]");
            using (var db = sitio.Conexion())
            {
                db.Execute("INSERT INTO VMS_MaquinasRensatix (Nombre, IP) VALUES ('VM1', '10.0.0.1')");
                db.Execute("INSERT INTO Coordinador_Sessions (Token, ServiceId, UserId, VirtualMachineId, DurationSeconds, Active) VALUES ('terminado', 2, 1, 1, 600, 0)");
                db.Execute("INSERT INTO Coordinador_VmFiles (FileName, FilePath, VmId, Hash) VALUES ('despacho.txt', @archivo, 1, 'abc')", new { archivo });
            }

            var (estado, pagina) = sitio.Web.Get("Outer/ListFiles?Token=terminado");

            Assert.True(estado == HttpStatusCode.OK, pagina + sitio.Web.Salida);
            Assert.Contains("Archivos de la máquina 10.0.0.1", pagina);
            Assert.Contains("<td>despacho.txt</td>", pagina);
        }
    }
}

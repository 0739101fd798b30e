using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.Http;
using Dapper;
using Privenex.Coordinador.Interfaces.Models;
using Privenex.Coordinador.Interfaces.Shared;
using Privenex.Tests.Shared;
using Xunit;

namespace Privenex.Coordinador.Api.Tests
{
    /// <summary>The Coordinador API (003) under the IIS stand-in, against the Coordinador database on the SQL Server
    /// stand-in: one request per controller.</summary>
    public sealed class CoordinadorApiTests : IClassFixture<CoordinadorApiTests.Sitio>
    {
        public sealed class Sitio : IDisposable
        {
            public readonly SqlServerStandIn Sql = SqlServerStandIn.Iniciar(new[] { "Coordinador=sql/Coordinador.sql" });
            public readonly AspNetHostStandIn Api;

            public Sitio()
            {
                string cadena = Sql.CadenaConexion("Coordinador");
                Api = AspNetHostStandIn.Iniciar("Privenex.Coordinador.Api", new Dictionary<string, string> { ["Server"] = cadena, ["ServerProduccion"] = cadena });
                File.WriteAllText(Path.Combine(Api.Carpeta, "hyperv-estado.txt"), "127.0.0.1\tVM2\tOff\n");
                using (var db = Conexion())
                {
                    db.Execute("INSERT INTO VMS_MaquinasRensatix (Nombre, IP) VALUES ('VM1', '10.0.0.1')");
                    // VM2: off, on the Hyper-V host of the stand-in (its state file beside the site).
                    db.Execute("INSERT INTO VMS_MaquinasRensatix (Nombre, IP) VALUES ('VM2', '10.0.0.2')");
                    db.Execute("INSERT INTO VMS_MaquinasMasterTableEstado (ID_MaquinaRensatix, ID_MaquinaEstado) VALUES (2, 2)");
                    db.Execute("INSERT INTO Coordinador_Sessions (Token, ServiceId, UserId, VirtualMachineId, DurationSeconds, Active) VALUES ('activo', 1, 1, 1, 600, 1)");
                    db.Execute("INSERT INTO Coordinador_Sessions (Token, ServiceId, UserId, VirtualMachineId, DurationSeconds, Active) VALUES ('terminado', 2, 1, 1, 600, 0)");
                }
            }

            public SqlConnection Conexion() => new SqlConnection(Sql.CadenaConexion("Coordinador"));

            public void Dispose()
            {
                Api.Dispose();
                Sql.Dispose();
            }
        }

        readonly Sitio sitio;

        public CoordinadorApiTests(Sitio sitio) => this.sitio = sitio;

        [Fact]
        public void TokenValidateAceptaSoloLaSesionActiva()
        {
            Assert.Equal((HttpStatusCode.OK, "True"), sitio.Api.Get("api/Token/Validate?Token=activo"));
            Assert.Equal((HttpStatusCode.OK, "False"), sitio.Api.Get("api/Token/Validate?Token=terminado"));
        }

        [Fact]
        public void SessionLifeSpanDaLosSegundosQueQuedan()
        {
            var (estado, cuerpo) = sitio.Api.Get("api/Session/LifeSpan?Token=activo");
            Assert.Equal(HttpStatusCode.OK, estado);
            Assert.InRange(int.Parse(cuerpo), 500, 600);
            Assert.Equal((HttpStatusCode.OK, "0"), sitio.Api.Get("api/Session/LifeSpan?Token=desconocido"));
        }

        [Fact]
        public void SessionUrlAbreUnaSesionEnLaMaquinaYLaEnciende()
        {
            var api = new CoordinadorApi(sitio.Api.Url + "api/");

            var respuesta = api.GetUrl(1, 2, CoordinadorServices.Capacitación, null);

            Assert.True(respuesta.ApiResponse != null, respuesta.ExceptionBodyText + sitio.Api.Salida);
            Assert.Equal("http://10.0.0.2/", respuesta.ApiResponse.Url.AbsoluteUri);
            Assert.True(respuesta.ApiResponse.AccessDelaySeconds > 0);
            Assert.Contains("VM2\tRunning", File.ReadAllText(Path.Combine(sitio.Api.Carpeta, "hyperv-estado.txt")));
            using (var db = sitio.Conexion())
                Assert.Equal((2, 2, 3600, true), db.QuerySingle<(int, int, int, bool)>("SELECT VirtualMachineId, ServiceId, DurationSeconds, Active FROM Coordinador_Sessions WHERE Token = @Token", new { respuesta.ApiResponse.Token }));

            // The machine in use takes a session of a multi-user service, without the delay of a start.
            respuesta = api.GetUrl(2, 2, CoordinadorServices.Capacitación, null);
            Assert.Equal(0, respuesta.ApiResponse.AccessDelaySeconds);

            // It is shared only when both services are multi-user: Cabina is refused there, Capacitación on VM1 that a Cabina session holds.
            Assert.Equal("The Vm 2 already has an active session.", api.GetUrl(3, 2, CoordinadorServices.Cabina, null).ExceptionBodyText);
            Assert.Equal("The Vm 1 already has an active session.", api.GetUrl(3, 1, CoordinadorServices.Capacitación, null).ExceptionBodyText);
        }

        [Fact]
        public void SessionVmLogGuardaElMensajeConLaSesionActivaDeLaMaquina()
        {
            Assert.Equal((HttpStatusCode.OK, "OK"), sitio.Api.Get("api/Session/VmLog?Ip=10.0.0.1&Message=listo"));

            using (var db = sitio.Conexion())
                Assert.Equal(("activo", 1), db.QuerySingle<(string, int)>("SELECT s.Token, l.LogVmId FROM Coordinador_VmLogs l JOIN Coordinador_Sessions s ON s.Id = l.LogSessionId WHERE l.LogString = 'listo'"));
        }

        [Fact]
        public void FileVmListFilesListaLosArchivosQueExistenDeLaIp()
        {
            string archivo = Path.Combine(sitio.Api.Carpeta, "despacho.txt");
            File.WriteAllText(archivo, "[DDT]");
            using (var db = sitio.Conexion())
            {
                db.Execute("INSERT INTO Coordinador_VmFiles (FileName, FilePath, VmId, Hash) VALUES ('despacho.txt', @archivo, 1, 'abc')", new { archivo });
                db.Execute("INSERT INTO Coordinador_VmFiles (FileName, FilePath, VmId, Hash) VALUES ('borrado.txt', '/no/existe.txt', 1, 'def')");
                db.Execute("INSERT INTO Coordinador_Sessions (Token, ServiceId, UserId, VirtualMachineId, DurationSeconds, Active) VALUES ('anterior', 2, 1, 2, 600, 0)");
            }

            Assert.Equal((HttpStatusCode.OK, "despacho.txt|abc"), sitio.Api.Get("api/File/VmListFiles?Ip=10.0.0.1&Token=activo"));
            Assert.Equal((HttpStatusCode.BadRequest, "Empty"), sitio.Api.Get("api/File/VmListFiles?Ip=10.0.0.2&Token=anterior"));
        }

        [Fact]
        public void FileRutasPidenElTokenDeUnaSesionDeLaMaquina()
        {
            string archivo = Path.Combine(sitio.Api.Carpeta, "factura.txt");
            File.WriteAllText(archivo, "[DDT]");
            using (var db = sitio.Conexion())
                db.Execute("INSERT INTO Coordinador_VmFiles (FileName, FilePath, VmId, Hash) VALUES ('factura.txt', @archivo, 1, 'fac')", new { archivo });

            // The IP alone neither reads nor deletes the machine's files.
            Assert.Equal((HttpStatusCode.BadRequest, "Invalid token."), sitio.Api.Get("api/File/VmDownload?Ip=10.0.0.1&FileName=factura.txt"));
            Assert.Equal((HttpStatusCode.BadRequest, "Invalid token."), sitio.Api.Get("api/File/VmDelete?Ip=10.0.0.1&FileName=factura.txt"));
            Assert.True(File.Exists(archivo));
            // The token of one of its sessions (an ended one here) does.
            Assert.Equal((HttpStatusCode.OK, "[DDT]"), sitio.Api.Get("api/File/VmDownload?Ip=10.0.0.1&FileName=factura.txt&Token=terminado"));
            Assert.Equal((HttpStatusCode.OK, "Deleted factura.txt"), sitio.Api.Get("api/File/VmDelete?Ip=10.0.0.1&FileName=factura.txt&Token=terminado"));
        }

        [Fact]
        public void FileVmUploadNoGuardaUnArchivoBinarioComoCsv()
        {
            using (var cliente = new HttpClient())
            using (var formulario = new MultipartFormDataContent { { new StringContent("10.0.0.1"), "Ip" }, { new StringContent("True"), "Inner" }, { new StringContent("activo"), "Token" } })
            {
                formulario.Add(new ByteArrayContent(new byte[] { 0x50, 0x4B, 0x03, 0x04, 0x14, 0x00, 0x00, 0x00 }), "files", "datos.zip");
                var respuesta = cliente.PostAsync(sitio.Api.Url + "api/File/VmUpload", formulario).Result;

                Assert.Equal((HttpStatusCode.BadRequest, "Couldn't save any file."), (respuesta.StatusCode, respuesta.Content.ReadAsStringAsync().Result));
            }
            Assert.False(File.Exists(Path.Combine(sitio.Api.Carpeta, "App_Data", "Archivos", "10001", "datos.zip")));
            // The rejected upload leaves no part behind in App_Data.
            Assert.Empty(Directory.GetFiles(Path.Combine(sitio.Api.Carpeta, "App_Data"), "BodyPart_*"));
        }
    }
}

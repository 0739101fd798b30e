using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using Dapper;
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
                Api = AspNetHostStandIn.Iniciar("003_PrivenexCoordinadorApi", new Dictionary<string, string> { ["Server"] = cadena, ["ServerProduccion"] = cadena });
                using (var db = Conexion())
                {
                    db.Execute("INSERT INTO VMS_MaquinasRensatix (Nombre, IP) VALUES ('VM1', '10.0.0.1')");
                    db.Execute("INSERT INTO Coordinador_Sessions (Token, ServiceId, UserId, VirtualMachineId, DurationSeconds, Active) VALUES ('activo', 2, 1, 1, 600, 1)");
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
        public void FileVmListFilesListaLosArchivosQueExistenDeLaIp()
        {
            string archivo = Path.Combine(sitio.Api.Carpeta, "despacho.txt");
            File.WriteAllText(archivo, "[DDT]");
            using (var db = sitio.Conexion())
            {
                db.Execute("INSERT INTO Coordinador_VmFiles (FileName, FilePath, VmId, Hash) VALUES ('despacho.txt', @archivo, 1, 'abc')", new { archivo });
                db.Execute("INSERT INTO Coordinador_VmFiles (FileName, FilePath, VmId, Hash) VALUES ('borrado.txt', '/no/existe.txt', 1, 'def')");
            }

            Assert.Equal((HttpStatusCode.OK, "despacho.txt|abc"), sitio.Api.Get("api/File/VmListFiles?Ip=10.0.0.1"));
            Assert.Equal((HttpStatusCode.BadRequest, "Empty"), sitio.Api.Get("api/File/VmListFiles?Ip=10.0.0.9"));
        }
    }
}

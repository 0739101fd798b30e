using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Dapper;
using Privenex.Despachos.Datos.DA.Despacho_Caratula;
using Privenex.Despachos.Datos.DA.Despacho_Items;
using Privenex.Despachos.Modelo.Model.Despacho;
using Privenex.Tests.Shared;
using Xunit;

namespace Privenex.Despachos.ServicioActualizadorRensatix.Tests
{
    /// <summary>
    /// 007's batch jobs that pass pending blocks and item documents on to the carátula, the block summary and the item, and a refund's blocks,
    /// against the SQL Server stand-in with Despachos.sql, each run in an AppDomain whose config is the service's.
    /// </summary>
    public class BloqueosYDocumentosTests : IDisposable
    {
        readonly SqlServerStandIn servidor = SqlServerStandIn.Iniciar(new[] { "Despachos=sql/Despachos.sql" });
        readonly string raiz = Path.Combine(Path.GetTempPath(), "bloqueos-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            servidor.Dispose();
            try { Directory.Delete(raiz, true); } catch (IOException) { }
        }

        SqlConnection Conexion() { return new SqlConnection(servidor.CadenaConexion("Despachos")); }

        void CargarBloqueos(string codigo)
        {
            using (var db = Conexion())
            {
                db.Execute("insert into Despacho (NroDespacho, EsSALIParcial) values ('24001IC04000001A', 0), ('24001IC04000002B', 0)");
                db.Execute("insert into Despacho_Bloqueos (NroDespacho, CodigoBloqueo, FechaBloqueo) values ('24001IC04000001A', @codigo, @d1), ('24001IC04000002B', @codigo, @d2)",
                    new { codigo, d1 = new DateTime(2024, 3, 1), d2 = new DateTime(2024, 3, 5) });
            }
        }

        [Fact]
        public void CaratulaRecibeElBloqueoDeCadaDespachoAunqueOtroTengaElMismoCodigoMasNuevo()
        {
            CargarBloqueos("PRES");
            Ejecutar(DespachoBloqueosDA.ActualizarInformacionCaratula);
            using (var db = Conexion())
            {
                Assert.Equal(new DateTime(2024, 3, 1), db.ExecuteScalar<DateTime?>("select FechaInicioBloqueoPRES from Despacho where NroDespacho = '24001IC04000001A'"));
                Assert.Equal(new DateTime(2024, 3, 5), db.ExecuteScalar<DateTime?>("select FechaInicioBloqueoPRES from Despacho where NroDespacho = '24001IC04000002B'"));
                Assert.Equal(0, db.ExecuteScalar<int>("select count(*) from Despacho_Bloqueos where TransferidoDespacho is null"));
            }
        }

        [Fact]
        public void ResumenRecibeElBloqueoDeCadaDespachoAunqueOtroTengaElMismoCodigoMasNuevo()
        {
            CargarBloqueos("BI05");
            Ejecutar(Despacho_BloqueosAgrupadosDA.ActualizarInformacionCaratula);
            using (var db = Conexion())
            {
                Assert.Equal(new DateTime(2024, 3, 1), db.ExecuteScalar<DateTime?>("select FechaInicioBloqueoBI05 from Despacho_BloqueosAgrupados where NroDespacho = '24001IC04000001A'"));
                Assert.Equal(new DateTime(2024, 3, 5), db.ExecuteScalar<DateTime?>("select FechaInicioBloqueoBI05 from Despacho_BloqueosAgrupados where NroDespacho = '24001IC04000002B'"));
                Assert.Equal(0, db.ExecuteScalar<int>("select count(*) from Despacho_Bloqueos where TransferidoBloqueosAgrupados is null"));
            }
        }

        [Fact]
        public void ItemConservaElCertificadoDeOrigenSiLeSigueOtroDocumento()
        {
            using (var db = Conexion())
            {
                db.Execute("insert into Despacho (NroDespacho, EsSALIParcial) values ('24001IC04000001A', 0)");
                db.Execute("insert into Item (NroDespacho, NroItem, CoeficienteExportacion, MontoDisponibleCancelar) values ('24001IC04000001A', '1', 0, 0)");
                db.Execute("insert into Item_Documentos (NroDespacho, NroItem, NroLinea, Codigo) values ('24001IC04000001A', '1', '1', 'CORIGTERMERCOSUR'), ('24001IC04000001A', '1', '2', 'FACTURACOMERCIAL')");
            }
            Ejecutar(ItemDocumentosDA.ActualizarInformacionItem);
            using (var db = Conexion())
            {
                Assert.True(db.ExecuteScalar<bool>("select TieneCertificadoOrigen from Item where NroDespacho = '24001IC04000001A' and NroItem = '1'"));
            }
        }

        [Fact]
        public void ActualizarReintegroAgregaSuBloqueoSinCambiarElDeOtroDespacho()
        {
            using (var db = Conexion())
            {
                db.Execute("insert into Despacho (NroDespacho, EsSALIParcial) values ('24001IC04000001A', 0), ('24001IC04000002B', 0)");
                db.Execute("insert into Despacho_Reintegros (NroDespacho, ImporteDevolucion, NroComprobante) values ('24001IC04000001A', 0, 1), ('24001IC04000002B', 0, 2)");
                db.Execute("insert into Despacho_ReintegrosBloqueos (Despacho_ReintegrosID, CodigoBloqueo, FechaInicio) select ID, 'AUTO', @d from Despacho_Reintegros where NroDespacho = '24001IC04000001A'", new { d = new DateTime(2024, 3, 1) });
            }
            Ejecutar(AgregarBloqueoAutoAlSegundoDespacho);
            using (var db = Conexion())
            {
                string sql = "select B.FechaInicio from Despacho_ReintegrosBloqueos B join Despacho_Reintegros R on R.ID = B.Despacho_ReintegrosID where R.NroDespacho = @nro";
                Assert.Equal(new DateTime?[] { new DateTime(2024, 3, 1) }, db.Query<DateTime?>(sql, new { nro = "24001IC04000001A" }));
                Assert.Equal(new DateTime?[] { new DateTime(2024, 3, 5) }, db.Query<DateTime?>(sql, new { nro = "24001IC04000002B" }));
            }
        }

        static void AgregarBloqueoAutoAlSegundoDespacho()
        {
            var reintegro = DespachoReintegrosDA.Existe("24001IC04000002B");
            reintegro.Bloqueos = new List<Despacho_ReintegrosBloqueos> { new Despacho_ReintegrosBloqueos { CodigoBloqueo = "AUTO", FechaInicio = new DateTime(2024, 3, 5) } };
            DespachoReintegrosDA.Actualizar(reintegro);
        }

        /// <summary>Runs the job (a static method) in a new AppDomain whose config is the service's, pointed at the stand-in.</summary>
        void Ejecutar(CrossAppDomainDelegate trabajo)
        {
            Directory.CreateDirectory(raiz);
            var config = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServicioActualizadorRensatix.config"));
            config.Descendants("add").Single(a => (string)a.Attribute("key") == "RutaCarpetaLogs").SetAttributeValue("value", Path.Combine(raiz, "Logs"));
            config.Descendants("add").Single(a => (string)a.Attribute("name") == "DespachosContext").SetAttributeValue("connectionString", servidor.CadenaConexion("Despachos"));
            string ruta = Path.Combine(raiz, "Despachos.config");
            config.Save(ruta);
            var dominio = AppDomain.CreateDomain("trabajo", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = ruta });
            try { dominio.DoCallBack(trabajo); }
            finally { AppDomain.Unload(dominio); }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Dapper;
using Privenex.Despachos.Datos.DA.Despacho_Caratula;
using Privenex.Despachos.Datos.DA.Despacho_Items;
using Privenex.Despachos.Datos.DA.Rensatix;
using Privenex.Despachos.Datos.DA.SoporteDA.Helpers;
using Privenex.Despachos.Modelo.Enums;
using Privenex.Despachos.Modelo.Model.Despacho;
using Privenex.Despachos.Modelo.Model.Soporte.Items;
using Privenex.Tests.Shared;
using Xunit;

namespace Privenex.Despachos.Datos.Tests
{
    /// <summary>
    /// 007's batch jobs that pass pending blocks and item documents on to the carátula, the block summary and the item,
    /// and a refund's blocks, against the SQL Server stand-in with Despachos.sql. The jobs run in one AppDomain whose config
    /// is the service's (Mono 6.8 aborts when EF builds its model in more domains of one process, so these jobs have a test
    /// project, a process, of their own, apart from the service's cycle); each test uses its own
    /// dispatch numbers.
    /// </summary>
    public class BloqueosYDocumentosTests : IClassFixture<BloqueosYDocumentosTests.BaseDespachos>
    {
        readonly BaseDespachos baseDespachos;

        public BloqueosYDocumentosTests(BaseDespachos baseDespachos) { this.baseDespachos = baseDespachos; }

        SqlConnection Conexion() { return new SqlConnection(baseDespachos.Servidor.CadenaConexion("Despachos")); }

        void CargarBloqueos(string codigo, string a, string b)
        {
            using (var db = Conexion())
            {
                db.Execute("insert into Despacho (NroDespacho, EsSALIParcial) values (@a, 0), (@b, 0)", new { a, b });
                db.Execute("insert into Despacho_Bloqueos (NroDespacho, CodigoBloqueo, FechaBloqueo) values (@a, @codigo, @d1), (@b, @codigo, @d2)",
                    new { a, b, codigo, d1 = new DateTime(2024, 3, 1), d2 = new DateTime(2024, 3, 5) });
            }
        }

        [Fact]
        public void CaratulaRecibeElBloqueoDeCadaDespachoAunqueOtroTengaElMismoCodigoMasNuevo()
        {
            CargarBloqueos("PRES", "24001IC04000001A", "24001IC04000002B");
            baseDespachos.Ejecutar(DespachoBloqueosDA.ActualizarInformacionCaratula);
            using (var db = Conexion())
            {
                Assert.Equal(new DateTime(2024, 3, 1), db.ExecuteScalar<DateTime?>("select FechaInicioBloqueoPRES from Despacho where NroDespacho = '24001IC04000001A'"));
                Assert.Equal(new DateTime(2024, 3, 5), db.ExecuteScalar<DateTime?>("select FechaInicioBloqueoPRES from Despacho where NroDespacho = '24001IC04000002B'"));
                Assert.Equal(0, db.ExecuteScalar<int>("select count(*) from Despacho_Bloqueos where NroDespacho in ('24001IC04000001A', '24001IC04000002B') and TransferidoDespacho is null"));
            }
        }

        [Fact]
        public void ResumenRecibeElBloqueoDeCadaDespachoAunqueOtroTengaElMismoCodigoMasNuevo()
        {
            CargarBloqueos("PRES", "24001IC04000003C", "24001IC04000004D");
            baseDespachos.Ejecutar(Despacho_BloqueosAgrupadosDA.ActualizarInformacionCaratula);
            using (var db = Conexion())
            {
                Assert.Equal(new DateTime(2024, 3, 1), db.ExecuteScalar<DateTime?>("select FechaInicioBloqueoPRES from Despacho_BloqueosAgrupados where NroDespacho = '24001IC04000003C'"));
                Assert.Equal(new DateTime(2024, 3, 5), db.ExecuteScalar<DateTime?>("select FechaInicioBloqueoPRES from Despacho_BloqueosAgrupados where NroDespacho = '24001IC04000004D'"));
                Assert.Equal(0, db.ExecuteScalar<int>("select count(*) from Despacho_Bloqueos where NroDespacho in ('24001IC04000003C', '24001IC04000004D') and TransferidoBloqueosAgrupados is null"));
            }
        }

        [Fact]
        public void ItemConservaElCertificadoDeOrigenSiLeSigueOtroDocumento()
        {
            using (var db = Conexion())
            {
                db.Execute("insert into Despacho (NroDespacho, EsSALIParcial) values ('24001IC04000005E', 0)");
                db.Execute("insert into Item (NroDespacho, NroItem, CoeficienteExportacion, MontoDisponibleCancelar) values ('24001IC04000005E', '1', 0, 0)");
                db.Execute("insert into Item_Documentos (NroDespacho, NroItem, NroLinea, Codigo) values ('24001IC04000005E', '1', '1', 'CORIGTERMERCOSUR'), ('24001IC04000005E', '1', '2', 'FACTURACOMERCIAL')");
            }
            baseDespachos.Ejecutar(ItemDocumentosDA.ActualizarInformacionItem);
            using (var db = Conexion())
            {
                Assert.True(db.ExecuteScalar<bool>("select TieneCertificadoOrigen from Item where NroDespacho = '24001IC04000005E' and NroItem = '1'"));
            }
        }

        [Fact]
        public void ActualizarReintegroAgregaSuBloqueoSinCambiarElDeOtroDespacho()
        {
            using (var db = Conexion())
            {
                db.Execute("insert into Despacho (NroDespacho, EsSALIParcial) values ('24001IC04000006F', 0), ('24001IC04000007G', 0)");
                db.Execute("insert into Despacho_Reintegros (NroDespacho, ImporteDevolucion, NroComprobante) values ('24001IC04000006F', 0, 1), ('24001IC04000007G', 0, 2)");
                db.Execute("insert into Despacho_ReintegrosBloqueos (Despacho_ReintegrosID, CodigoBloqueo, FechaInicio) select ID, 'AUTO', @d from Despacho_Reintegros where NroDespacho = '24001IC04000006F'", new { d = new DateTime(2024, 3, 1) });
            }
            baseDespachos.Ejecutar(AgregarBloqueoAutoAlSegundoDespacho);
            using (var db = Conexion())
            {
                string sql = "select B.FechaInicio from Despacho_ReintegrosBloqueos B join Despacho_Reintegros R on R.ID = B.Despacho_ReintegrosID where R.NroDespacho = @nro";
                Assert.Equal(new DateTime?[] { new DateTime(2024, 3, 1) }, db.Query<DateTime?>(sql, new { nro = "24001IC04000006F" }));
                Assert.Equal(new DateTime?[] { new DateTime(2024, 3, 5) }, db.Query<DateTime?>(sql, new { nro = "24001IC04000007G" }));
            }
        }

        [Fact]
        public void LiquidacionTomaElMontoConPuntoDecimalYDejaPendienteElQueNoSeLee()
        {
            using (var db = Conexion())
            {
                db.Execute("insert into Despacho (NroDespacho, EsSALIParcial) values ('24001IC04000008H', 0)");
                db.Execute("insert into Rensatix_LIT (NroDespacho, CLITTAX, CLITTYP, MLIT) values ('24001IC04000008H', '010', 'P', '120.5'), ('24001IC04000008H', '011', 'P', 'X')");
            }
            baseDespachos.Ejecutar(ActualizarLiquidacionesEnEsAR);
            using (var db = Conexion())
            {
                Assert.Equal(new[] { 120.5f }, db.Query<float>("select MontoConcepto from Despacho_Liquidacion where NroDespacho = '24001IC04000008H'"));
                Assert.Equal(new[] { "011" }, db.Query<string>("select CLITTAX from Rensatix_LIT where NroDespacho = '24001IC04000008H' and FechaTransferido is null"));
            }
        }

        [Fact]
        public void CancelacionQueNoSeGuardaDejaLosItemsAnterioresYLasFilasPendientes()
        {
            using (var db = Conexion())
            {
                db.Execute("create procedure SeleccionarCancelacionesPendientesTransferir as select distinct NroDespacho from Rensatix_DCN where FechaTransferido is null");
                db.Execute("insert into Item_Cancelaciones (NroDespacho, Item, DeclaracionCancelada, SubItemCancelado, ItemCancelado) values ('24001IC04000009J', '3', '23001IC04000001A', '1', '3')");
                // The second row names no cancelled subitem, part of the item's key, so its item is not saved.
                db.Execute("insert into Rensatix_DCN (NroDespacho, NDCNART, IDCNAPU, NDCNARTAPU, NDCNSBTAPU) values ('24001IC04000009J', '1', '23001IC04000001A', '1', '1'), ('24001IC04000009J', '2', '23001IC04000001A', '2', null)");
            }
            baseDespachos.Ejecutar(Rensatix_DCNDA.ActualizarPendientes);
            using (var db = Conexion())
            {
                Assert.Equal(new[] { "3" }, db.Query<string>("select Item from Item_Cancelaciones where NroDespacho = '24001IC04000009J'"));
                Assert.Equal(2, db.ExecuteScalar<int>("select count(*) from Rensatix_DCN where NroDespacho = '24001IC04000009J' and FechaTransferido is null"));
            }
        }

        [Fact]
        public void CuentaNoTransferidosDeUnSoporteItemUsaSuTablaYSusFlags()
        {
            var item = new SoporteItem { Tabla = "Item_Documentos", FlagDefaultValue = new Dictionary<string, object> { { FlagsItemsEnum.TransferidoItem, new DateTime(2024, 3, 1) } } };
            var consulta = QueryBuilder.SelectCountNoTransferidos(item);
            Assert.StartsWith("SELECT COUNT(*) FROM [Despachos].[dbo].[Item_Documentos] WHERE TransferidoItem IS NULL", consulta.Item1);
            using (var db = Conexion())
            {
                Assert.True(db.ExecuteScalar<int>(consulta.Item1, consulta.Item2) >= 0);
            }
        }

        /// <summary>The LIT job under es-AR, the culture of the service's machines.</summary>
        static void ActualizarLiquidacionesEnEsAR()
        {
            var cultura = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-AR");
            try { Rensatix_LITDA.ActualizarPendientes(); }
            finally { Thread.CurrentThread.CurrentCulture = cultura; }
        }

        static void AgregarBloqueoAutoAlSegundoDespacho()
        {
            var reintegro = DespachoReintegrosDA.Existe("24001IC04000007G");
            reintegro.Bloqueos = new List<Despacho_ReintegrosBloqueos> { new Despacho_ReintegrosBloqueos { CodigoBloqueo = "AUTO", FechaInicio = new DateTime(2024, 3, 5) } };
            DespachoReintegrosDA.Actualizar(reintegro);
        }

        /// <summary>The stand-in and the AppDomain (config: the service's, pointed at the stand-in) the jobs run in (static methods).</summary>
        public sealed class BaseDespachos : IDisposable
        {
            public readonly SqlServerStandIn Servidor = SqlServerStandIn.Iniciar(new[] { "Despachos=sql/Despachos.sql" });
            readonly string raiz = Path.Combine(Path.GetTempPath(), "bloqueos-" + Guid.NewGuid().ToString("N"));
            AppDomain dominio;

            public void Ejecutar(CrossAppDomainDelegate trabajo)
            {
                if (dominio == null)
                {
                    Directory.CreateDirectory(raiz);
                    var config = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServicioActualizadorRensatix.config"));
                    config.Descendants("add").Single(a => (string)a.Attribute("key") == "RutaCarpetaLogs").SetAttributeValue("value", Path.Combine(raiz, "Logs"));
                    config.Descendants("add").Single(a => (string)a.Attribute("name") == "DespachosContext").SetAttributeValue("connectionString", Servidor.CadenaConexion("Despachos"));
                    string ruta = Path.Combine(raiz, "Despachos.config");
                    config.Save(ruta);
                    dominio = AppDomain.CreateDomain("trabajos", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = ruta });
                }
                dominio.DoCallBack(trabajo);
            }

            public void Dispose()
            {
                if (dominio != null) { AppDomain.Unload(dominio); }
                Servidor.Dispose();
                try { Directory.Delete(raiz, true); } catch (IOException) { }
            }
        }
    }
}

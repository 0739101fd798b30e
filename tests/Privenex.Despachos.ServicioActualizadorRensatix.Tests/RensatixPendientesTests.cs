using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Dapper;
using Privenex.Tests.Shared;
using Xunit;

namespace Privenex.Despachos.ServicioActualizadorRensatix.Tests
{
    /// <summary>
    /// One cycle of the service over pending Rensatix rows that it cannot transfer (a non-numeric item number, LIT lines of
    /// dispatches without a carátula) ahead of valid ones: the valid rows behind them must still reach the dispatch.
    /// </summary>
    public class RensatixPendientesTests : IDisposable
    {
        const string Despacho = "24001IC04000200A";

        readonly SqlServerStandIn servidor = SqlServerStandIn.Iniciar(
            new[] { "Despachos=sql/Despachos.sql", "PrivenexMOAServer=sql/PrivenexMOAServer.sql" }, new[] { "192.168.2.186=PrivenexMOAServer" });
        readonly string raiz = Path.Combine(Path.GetTempPath(), "rensatix-pend-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            servidor.Dispose();
            try { Directory.Delete(raiz, true); } catch (IOException) { }
        }

        [Fact]
        public void CicloTransfiereLasFilasValidasDetrasDeLasQueNoPuedePasar()
        {
            using (var db = new SqlConnection(servidor.CadenaConexion("Despachos")))
            {
                db.Execute("insert into Despacho (NroDespacho, TipoImpoExpo, EsSALIParcial) values (@Despacho, 'I', 0)", new { Despacho });
                db.Execute("insert into Rensatix_ART (NroDespacho, NARTEXT, IESPNCE) values (@Despacho, 'A1', 'X'), (@Despacho, '1', '8471.30.12.000')", new { Despacho });
                db.Execute("insert into Rensatix_CPL (NroDespacho, NART, CCPL, MCPL) values (@Despacho, 'A1', 'MARCA', 'X'), (@Despacho, '0000', 'NRO.REF.INTERNA', 'PED-5')", new { Despacho });
                // 1000 dispatches without a carátula, numbered above the real one, then the real one's line.
                db.Execute("insert into Rensatix_LIT (NroDespacho, CLITTAX, CLITTYP, MLIT) values "
                    + string.Join(",", Enumerable.Range(0, 1000).Select(n => "('99001IC04" + n.ToString("000000") + "Z', '010', 'P', '1')")));
                db.Execute("insert into Rensatix_LIT (NroDespacho, CLITTAX, CLITTYP, MLIT) values (@Despacho, '011', 'P', '120')", new { Despacho });
            }
            using (var moa = new SqlConnection(servidor.CadenaConexion("PrivenexMOAServer")))
            {
                moa.Execute("insert into Rensatix_ART (IDDT, NARTEXT, IESPNCE) values (@Despacho, 'A2', 'X'), (@Despacho, '2', '8471.30.19.000')", new { Despacho });
            }

            EjecutarCiclo();

            using (var db = new SqlConnection(servidor.CadenaConexion("Despachos")))
            {
                Assert.Equal(new[] { "1", "2" }, db.Query<string>("select NroItem from Item where NroDespacho = @Despacho order by NroItem", new { Despacho }));
                Assert.Equal(0, db.ExecuteScalar<int>("select count(*) from Rensatix_ART where FechaTransferido is null"));
                Assert.Equal("PED-5", db.ExecuteScalar<string>("select Valor from Despacho_InformacionComplementaria where NroDespacho = @Despacho and Codigo = 'NRO.REF.INTERNA'", new { Despacho }));
                Assert.Equal("011", db.ExecuteScalar<string>("select CodigoConcepto from Despacho_Liquidacion where NroDespacho = @Despacho", new { Despacho }));
            }
        }

        /// <summary>One cycle in an AppDomain whose config file is the service's App.config with the stand-in and folders filled in.</summary>
        void EjecutarCiclo()
        {
            var config = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServicioActualizadorRensatix.config"));
            foreach (var clave in new[] { "RutaCarpetaArchivosRensatix", "RutaCarpetaArchivosRensatixBase64", "RutaCarpetaArchivosRensatixBase64Automatizador", "RutaCarpetaArchivosRensatixXml", "RutaCarpetaLogs" })
            {
                Directory.CreateDirectory(Path.Combine(raiz, clave));
                config.Descendants("add").Single(a => (string)a.Attribute("key") == clave).SetAttributeValue("value", Path.Combine(raiz, clave));
            }
            config.Descendants("add").Single(a => (string)a.Attribute("name") == "DespachosContext").SetAttributeValue("connectionString", servidor.CadenaConexion("Despachos"));
            string ruta = Path.Combine(raiz, "ServicioActualizadorRensatix.config");
            config.Save(ruta);
            var dominio = AppDomain.CreateDomain("ciclo", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = ruta });
            try
            {
                ((EjecutorCiclo)dominio.CreateInstanceAndUnwrap(typeof(EjecutorCiclo).Assembly.FullName, typeof(EjecutorCiclo).FullName)).EjecutarCiclo();
            }
            finally
            {
                AppDomain.Unload(dominio);
            }
        }
    }
}

using System;
using System.Linq;
using Privenex.Tests.Shared;
using Xunit;

namespace Privenex.LibWebServiceSelderix.Tests
{
    /// <summary>XmlDA over EF6 (ContextoDbXml) against the SQL Server stand-in, with 036's sql/ContextoDbXml.sql.</summary>
    public class XmlDATests : IDisposable
    {
        readonly SqlServerStandIn servidor = SqlServerStandIn.Iniciar(new[] { "SelderixXml=sql/ContextoDbXml.sql" });

        public void Dispose() { servidor.Dispose(); }

        static InfoXML Info(string docId, string idDocumento, TipoXML tipo)
        {
            return new InfoXML { TipoXML = tipo, IdDocumento = idDocumento, DocIdSelderix = docId, FechaAlta = DateTime.Now, FobTotal = 1234.56m, Pendiente = true, PathXml = "/xml/" + idDocumento + ".xml" };
        }

        [Fact]
        public void GuardarInfoXml_ReemplazaElDocumentoAnteriorYSellaLaRecepcion()
        {
            string conexion = servidor.CadenaConexion("SelderixXml");
            using (var da = new XmlDA(conexion))
            {
                Assert.Equal(DateTime.MinValue, da.ObtenerUltimaFechaRecepcionXml());
                da.GuardarInfoXml(new[] { Info("DOC-1", "FAC-100", TipoXML.Expo), Info("DOC-2", "FAC-200", TipoXML.SIMI) });
                da.GuardarInfoXml(new[] { Info("DOC-1", "FAC-101", TipoXML.Expo) });
            }
            using (var da = new XmlDA(conexion))
            {
                var pagina = da.ObtenerPaginaInfoXml(1, true, TipoXML.Expo, "fac-1");
                Assert.Equal(1, pagina.TotalElementos);
                Assert.Equal("FAC-101", pagina.ElementosEnPagina.Single().IdDocumento);
                Assert.Equal(1234.56m, pagina.ElementosEnPagina.Single().FobTotal);
                Assert.Equal(2, da.ObtenerInfosXmlPorFecha(DateTime.Today, DateTime.Today.AddDays(1)).Count);
                Assert.True(da.ObtenerUltimaFechaRecepcionXml() > DateTime.Today);
            }
        }
    }
}

using System;
using System.Linq;
using Privenex.Tests.Shared;
using Xunit;

namespace Privenex.LibWebServiceEvritra.Tests
{
    /// <summary>XmlDA over EF6 (ContextoDbXml) against the SQL Server stand-in, with 027's CrearTablasEvritra.sql.</summary>
    public class XmlDATests : IDisposable
    {
        readonly SqlServerStandIn servidor = SqlServerStandIn.Iniciar(new[] { "INTERNOS=sql/CrearTablasEvritra.sql" });

        string Conexion { get { return servidor.CadenaConexion("INTERNOS"); } }

        public void Dispose() { servidor.Dispose(); }

        [Fact]
        public void AgregarInfoXml_SeGuardaYSeListaEnLaPaginaDePendientes()
        {
            int id;
            using (var da = new XmlDA(Conexion))
            {
                var info = new InfoXML { FechaAlta = new DateTime(2024, 3, 5, 10, 30, 0), NroDocTransporte = "HAWB-123", NroFactura = "F-0001", PathXml = "/xml/F-0001.xml", Pendiente = true };
                da.AgregarInfoXml(info);
                da.GuardarCambios();
                id = info.Id;
            }
            Assert.True(id > 0);
            using (var da = new XmlDA(Conexion))
            {
                var pagina = da.ObtenerPaginaInfoXml(1, true, "awb-1", null);
                Assert.Equal(1, pagina.TotalElementos);
                var leido = pagina.ElementosEnPagina.Single();
                Assert.Equal(id, leido.Id);
                Assert.Equal("F-0001", leido.NroFactura);
                Assert.Equal(new DateTime(2024, 3, 5, 10, 30, 0), leido.FechaAlta);
                da.MarcarInfoXmlProcesado(id);
                da.GuardarCambios();
            }
            using (var da = new XmlDA(Conexion))
            {
                Assert.Equal(0, da.ObtenerPaginaInfoXml(1, true, null, null).TotalElementos);
                Assert.False(da.ObtenerInfoXml(id).Pendiente);
            }
        }

        [Fact]
        public void AgregarInfoXml_DesactivaLosErroresDelMismoArchivo()
        {
            using (var da = new XmlDA(Conexion))
            {
                da.AgregarErrorXml(new ErrorXML { FechaAlta = DateTime.Now, NombreArchivo = "F-0002.xml", Mensaje = "XML mal formado", Activo = true });
                da.GuardarCambios();
                da.AgregarErrorXml(new ErrorXML { FechaAlta = DateTime.Now, NombreArchivo = "F-0002.xml", Mensaje = "Falta la factura", Activo = true });
                da.GuardarCambios();
            }
            using (var da = new XmlDA(Conexion))
            {
                Assert.True(da.HayErroresXml());
                var errores = da.ObtenerPaginaErroresXml(1);
                Assert.Equal(1, errores.TotalElementos);
                Assert.Equal("Falta la factura", errores.ElementosEnPagina.Single().Mensaje);
                da.AgregarInfoXml(new InfoXML { FechaAlta = DateTime.Now, PathXml = "/otra/carpeta/F-0002.xml", Pendiente = true });
                da.GuardarCambios();
            }
            using (var da = new XmlDA(Conexion))
            {
                Assert.False(da.HayErroresXml());
                da.AgregarErrorXml(new ErrorXML { FechaAlta = DateTime.Now, NombreArchivo = "F-0002.xml", Mensaje = "Falta el remito", Activo = true });
                da.GuardarCambios();
            }
            using (var da = new XmlDA(Conexion))
            {
                Assert.Equal("Falta el remito", da.ObtenerPaginaErroresXml(1).ElementosEnPagina.Single().Mensaje);
            }
        }
    }
}

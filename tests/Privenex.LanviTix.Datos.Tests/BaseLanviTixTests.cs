using System;
using System.Data.SqlClient;
using System.Linq;
using GarneRen.General.Entidades.Grilla;
using LanviTixApi;
using Privenex.Despachos.Datos.DA.Rensatix;
using Privenex.LanviTix.Datos.DA;
using Privenex.LanviTix.Datos.DA.Despacho;
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Modelo.Ventanas;
using Privenex.LanviTix.Txt.Model;
using Privenex.Tests.Shared;
using Xunit;

namespace Privenex.LanviTix.Datos.Tests
{
    /// <summary>
    /// The LanviTix database (sql/LanviTix.sql) on the SQL Server stand-in, LanviTixContext pointing at it, and the
    /// LanviTix Web API stand-in over it, RutaWebApiLanviTix (023) pointing at that.
    /// </summary>
    public sealed class BaseLanviTix : IDisposable
    {
        public readonly SqlServerStandIn Servidor = SqlServerStandIn.Iniciar(new[] { "LanviTix=sql/LanviTix.sql" });
        public readonly ServidorLanviTix Api = new ServidorLanviTix(ProcesoStandIn.PuertoLibre());

        public BaseLanviTix()
        {
            // The program's connection string is read from the config; the stand-in's port is only known now.
            Configuracion.PonerConexion("LanviTixContext", Servidor.CadenaConexion("LanviTix"));
            Configuracion.Poner("RutaWebApiLanviTix", Api.Direccion + "api/");
            Api.Iniciar();
        }

        public void Dispose() { Api.Dispose(); Servidor.Dispose(); }
    }

    [CollectionDefinition("LanviTix")]
    public class ColeccionLanviTix : ICollectionFixture<BaseLanviTix>
    {
    }

    [Collection("LanviTix")]
    public class BaseLanviTixTests
    {
        readonly string conexion;

        public BaseLanviTixTests(BaseLanviTix b) { conexion = b.Servidor.CadenaConexion("LanviTix"); }

        [Fact]
        public void SimTxtDA_ImportaElDespachoConSusItemsYSubitems()
        {
            var resultado = SimTxtDA.Insert(SimTxtInsertData.FromFile(SimTxtTests.EscribirTxt(SimTxtTests.Txt)), conexion);

            Assert.False(resultado.HasFatalErrors, resultado.InnerErrorMessage);
            Assert.True(resultado.DDTID > 0);
            Assert.Equal(resultado.DDTID, DespachoDA.ObtenerUltimoIdDdt(conexion));
            Assert.Equal(1, Item_ART_DA.CantidadItems(resultado.DDTID));
            var subitem = Item_Subitems_SBT_DA.Seleccionar(LanviTix_DDTID: resultado.DDTID, NroItem: "0001").Single();
            Assert.Equal(1500.5, subitem.MSBTFOB);
        }

        [Fact]
        public void SimTxtDA_ConUnErrorFatalNoEscribeNada()
        {
            int antes = DespachoDA.ObtenerUltimoIdDdt(conexion);
            var resultado = SimTxtDA.Insert(SimTxtInsertData.FromFile(SimTxtTests.EscribirTxt("[DDT]\nCDDTAGR=20222222223\nDDDTDJV=ayer\n")), conexion);

            Assert.True(resultado.HasFatalErrors);
            Assert.Equal("Se encontró 1 error en el archivo.", resultado.UserResultMessage);
            Assert.Equal(antes, DespachoDA.ObtenerUltimoIdDdt(conexion));
        }

        [Fact]
        public void SimTxtDA_SiFallaElInsertDeUnaUnidadNoDejaNadaEscrito()
        {
            using (var servidor = SqlServerStandIn.Iniciar(new[] { "LanviTix=sql/LanviTix.sql" }))
            using (var conn = new SqlConnection(servidor.CadenaConexion("LanviTix")))
            {
                conn.Open();
                // The subitems' table lacks a column of the file, so their insert fails after the DDT and the item.
                new SqlCommand("ALTER TABLE LanviTix_SBT DROP COLUMN QSBTUNTDCL", conn).ExecuteNonQuery();

                var resultado = SimTxtDA.Insert(SimTxtInsertData.FromFile(SimTxtTests.EscribirTxt(SimTxtTests.Txt)), servidor.CadenaConexion("LanviTix"));

                Assert.True(resultado.HasFatalErrors);
                Assert.Equal(0, (int)new SqlCommand("SELECT COUNT(*) FROM LanviTix_DDT", conn).ExecuteScalar());
                Assert.Equal(0, (int)new SqlCommand("SELECT COUNT(*) FROM LanviTix_ART", conn).ExecuteScalar());
            }
        }

        [Fact]
        public void DespachoDA_FiltraPorDespachanteYEstadoYPagina()
        {
            foreach (var (cuit, estado) in new[] { ("20111111112", 2), ("20111111112", 3), ("20333333334", 2) })
            {
                LanviTix_DDTDA.Insertar(new LanviTix_DDT { IDDT = "24001IC0400000" + estado + "X", CDDTAGR = cuit, EstadoValidacionID = estado, ISTA = "IC04" });
            }

            var pagina = DespachoDA.Seleccionar(CuitsDespachantes: new[] { "20111111112", "20999999999" }.ToList(), EstadosValidacionID: new[] { 2, 3 }.ToList(),
                Paginador: new Paginador { Pagina = 2, TamañoPagina = 1 }, IncluirPerfilVentanasRensatix: false);

            var despacho = Assert.Single(pagina);
            Assert.Equal(2, despacho.CantidadRegistros);
            Assert.Equal(2, despacho.EstadoValidacionID);
            Assert.True(despacho.CargaFinalizada);
            Assert.Empty(DespachoDA.Seleccionar(CuitsDespachantes: new[] { "20333333334" }.ToList(), EstadosValidacionID: new[] { 3 }.ToList()));
        }

        [Fact]
        public void DespachoDA_SeleccionarDevuelveLosProcesosDelDespacho()
        {
            LanviTix_DDTDA.Insertar(new LanviTix_DDT { IDDT = "24001IC04000007P", CDDTAGR = "20555555556" });
            int id = DespachoDA.Seleccionar(NroDespacho: "24001IC04000007P", IncluirProcesos: false, IncluirPerfilVentanasRensatix: false).Single().ID;
            ProcesoDespachoDA.Insertar(new ProcesoDespacho { FechaCreado = DateTime.Now, EstadoProcesoDespachoID = 1, LanviTix_DDTID = id });

            var despacho = DespachoDA.Seleccionar(DespachoID: id, IncluirPerfilVentanasRensatix: false).Single();

            Assert.Equal(1, Assert.Single(despacho.Procesos).EstadoProcesoDespachoID);
        }

        [Fact]
        public void DespachoDA_ValidacionNocturnaReencolaLosDespachosMarcados()
        {
            LanviTix_DDTDA.Insertar(new LanviTix_DDT { IDDT = "24001IC04000009N", CDDTAGR = "20444444445", EstadoValidacionID = 3, ErrorValidacion = "Falta el NCM" });
            var marcado = DespachoDA.Seleccionar(NroDespacho: "24001IC04000009N", IncluirProcesos: false, IncluirPerfilVentanasRensatix: false).Single();
            marcado.ValidacionNocturna = true;
            DespachoDA.Modificar(marcado);

            DespachoDA.ValidacionNocturna();

            var despacho = DespachoDA.Seleccionar(DespachoID: marcado.ID, IncluirProcesos: false, IncluirPerfilVentanasRensatix: false).Single();
            Assert.Equal(5, despacho.EstadoValidacionID);
            Assert.Equal("", despacho.ErrorValidacion);
            Assert.Equal(2, despacho.TipoValidacionID);
            Assert.Equal(1, Assert.Single(HistorialAccionDA.Seleccionar(marcado.ID)).AccionID);
        }

        [Fact]
        public void VentanaRensatixDA_GuardaLaVentanaUnaVezConSusBotonesYOpciones()
        {
            var lista = new VentanaRensatix_ListView { Titulo = "Seleccione la posición", BotonesVentanaRensatix = new[] { new BotonVentanaRensatixEvents { Nombre = "Aceptar" } }.ToList() };
            lista.Opciones.AddRange(new[] { "8471.30.12.000", "8471.30.19.000" });

            int id = VentanaRensatixDA.Insertar(lista, "hash-lista-posiciones");

            var ventana = VentanaRensatixDA.Seleccionar(id).Single();
            Assert.Equal(new[] { "8471.30.12.000", "8471.30.19.000" }, ventana.Opciones.Select(o => o.Texto).OrderBy(t => t));
            Assert.Equal("Aceptar", Assert.Single(ventana.Botones).Nombre);
            Assert.Equal(id, VentanaRensatixDA.Insertar(lista, "hash-lista-posiciones"));
        }
    }
}

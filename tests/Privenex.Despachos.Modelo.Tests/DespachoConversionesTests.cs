using System;
using GarneRen.General.Entidades.RET;
using Privenex.Despachos.Modelo.Model.Despacho;
using Xunit;

namespace Privenex.Despachos.Modelo.Tests
{
    /// <summary>Despacho's conversions: the carátula built from a RET record, and the detail view.</summary>
    public class DespachoConversionesTests
    {
        [Fact]
        public void CaratulaRETSeConvierteEnDespacho()
        {
            var despacho = new Despacho(new CaratulaRET
            {
                DESPACHO = "24001IC04000123A",
                CUIT_IMPO_EXPO = "30700000001",
                FECHA_OFICIALIZACION = "05/03/2020",
                CANTIDAD_BULTOS = "12",
                PESO_GUIA = "sin peso",
            });

            Assert.Equal("24001IC04000123A", despacho.NroDespacho);
            Assert.Equal("30700000001", despacho.CuitImpoExpo);
            // Day first (es-ES): 5 March.
            Assert.Equal(new DateTime(2020, 3, 5), despacho.FechaOficializacion);
            Assert.Equal(12f, despacho.CantidadBultos);
            // A value that does not parse leaves the field empty instead of failing the record.
            Assert.Null(despacho.PesoGuia);
        }

        [Fact]
        public void ToViewCopiaLaCaratulaYMarcaLaFactura()
        {
            var despacho = new Despacho { NroDespacho = "24001IC04000123A", UnidadNegocio = "ADUANA", UnidadServicio = "DIGITALIZACION", Factura = new byte[] { 1 } };

            var vista = despacho.ToView();

            Assert.Equal("24001IC04000123A", vista.NroDespacho);
            Assert.Equal("ADUANA", vista.UnidadNegocio);
            Assert.Equal("DIGITALIZACION", vista.UnidadServicio);
            Assert.True(vista.TieneFactura);
            Assert.False(new Despacho().ToView().TieneFactura);
        }

        [Fact]
        public void SuspensivaConProrrogaSinDiasAutorizadosVenceDesdeLaOficializacion()
        {
            var despacho = new Despacho { FechaOficializacion = new DateTime(2020, 1, 10), CantidadDiasProrrogaDestinacionSuspensiva = 30 };

            var fila = despacho.ToDespachoSuspensivasLista();

            Assert.Equal(new DateTime(2020, 1, 10), fila.FechaVencimiento);
            Assert.Equal(new DateTime(2020, 2, 9), fila.FechaVencimientoProrroga);
        }
    }
}

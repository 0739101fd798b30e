using System;
using System.Globalization;
using System.Threading;
using GarneRen.General.Entidades.RET;
using Privenex.Despachos.Modelo.Model.Despacho;
using Privenex.Despachos.Modelo.View;
using Xunit;

namespace Privenex.Despachos.Modelo.Tests
{
    /// <summary>Importes de un RET (punto decimal) y fecha de intervención de un bloqueo SIM.</summary>
    public class RetYBloqueosTests
    {
        [Fact]
        public void ImportesDelRetSeLeenConPuntoDecimalBajoEsAR()
        {
            var cultura = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-AR");
            try
            {
                var item = new Despacho_LiquidacionItem(new LiquidacionItemRET { NRO_LINEA = "1", BASE_IMPONIBLE = "1500.50", MONTO_CONCEPTO = "120.5" }, "24001IC04000123A");

                Assert.Equal(1500.5f, item.BaseImponible);
                Assert.Equal(120.5f, item.MontoConcepto);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = cultura;
            }
        }

        [Fact]
        public void BloqueoTomaLaFechaDeIntervencionDelSim()
        {
            var vista = new SimisVencimientosView { FechaInicioBloqueoBI05 = new DateTime(2024, 3, 1), FechaIntervBloqueoBI05 = "06/03/2024" };

            Assert.Equal(new DateTime(2024, 3, 6), Assert.Single(vista.ObtenerBloqueos()).FechaInterv);
        }
    }
}

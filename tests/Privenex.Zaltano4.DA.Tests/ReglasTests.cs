using Privenex.Zaltano4.Entidades;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Privenex.Zaltano4.DA.Tests
{
    public class ReglasTests
    {
        [Fact]
        public void ValidadorFactura_exige_cinco_digitos_guion_y_ocho()
        {
            Assert.True(ValidadorFactura.ValidarNroFacturaExpo("00012-00000345"));
            Assert.False(ValidadorFactura.ValidarNroFacturaExpo("0012-00000345"));
            Assert.False(ValidadorFactura.ValidarNroFacturaExpo("00012-0000034A"));
        }

        [Fact]
        public void ConversorUnidadMedida_convierte_solo_dentro_de_una_familia()
        {
            Assert.Equal(2m, ConversorUnidadMedida.ObtenerEscala("08", "07"));       // docenas a unidades: de a pares
            Assert.Equal(1000m, ConversorUnidadMedida.ObtenerEscala("04", "30"));    // m3 a cm3
            Assert.Equal(0.001m, ConversorUnidadMedida.ObtenerEscala("14", "01"));    // gramos a kilogramos
            Assert.True(ConversorUnidadMedida.SePuedeConvertir("29", "01"));
            Assert.False(ConversorUnidadMedida.SePuedeConvertir("01", "02"));        // masa a longitud
            Assert.Throws<Exception>(() => ConversorUnidadMedida.ObtenerEscala("01", "02"));
            Assert.Throws<ArgumentException>(() => ConversorUnidadMedida.SePuedeConvertir(" ", "01"));
        }

        [Fact]
        public void CalculoAutomatico_aplica_rango_minimo_y_descarta_montos_en_cero()
        {
            var plantilla = new PlantillaCalculoImportador
            {
                Conceptos = new List<ConceptoPlantillaCalculoImportador>
                {
                    // CIF = 10000 + 500 + 100: cae en el rango [10000, 20000) al 1 %, con mínimo 150.
                    new ConceptoPlantillaCalculoImportador { Nombre = "Honorarios", Base = BaseConceptoPlantillaCalculoImportador.CIF, Moneda = MonedaConceptoPlantillaCalculoImportador.DolarA, PorcentajeGravado = 21,
                        Rangos = new List<RangoPlantillaCalculoImportador> {
                            new RangoPlantillaCalculoImportador { Minimo = 0, Maximo = 10000, Porcentaje = 2, MontoMinimo = 0 },
                            new RangoPlantillaCalculoImportador { Minimo = 10000, Maximo = 20000, Porcentaje = 1, MontoMinimo = 150 } } },
                    // Base imponible 50000: ningún rango la contiene, el concepto no sale.
                    new ConceptoPlantillaCalculoImportador { Nombre = "Gastos", Base = BaseConceptoPlantillaCalculoImportador.BaseImponible, Moneda = MonedaConceptoPlantillaCalculoImportador.Peso,
                        Rangos = new List<RangoPlantillaCalculoImportador> { new RangoPlantillaCalculoImportador { Minimo = 0, Maximo = 50000, Porcentaje = 1 } } },
                    // FOB 10000 al 3 %: 300 en pesos.
                    new ConceptoPlantillaCalculoImportador { Nombre = "Sellado", Base = BaseConceptoPlantillaCalculoImportador.FOB, Moneda = MonedaConceptoPlantillaCalculoImportador.Peso,
                        Rangos = new List<RangoPlantillaCalculoImportador> { new RangoPlantillaCalculoImportador { Minimo = 0, Maximo = 1000000, Porcentaje = 3 } } },
                }
            };

            var conceptos = CalculoAutomatico.CalcularConceptosPresupuesto(10000, 500, 100, 50000, plantilla);

            Assert.Equal(new[] { "Honorarios", "Sellado" }, conceptos.Select(c => c.Nombre));
            Assert.Equal(150m, conceptos[0].Monto);
            Assert.Equal(MonedaConceptoPresupuesto.DolarA, conceptos[0].Moneda);
            Assert.Equal(21m, conceptos[0].Porcentaje);
            Assert.Equal(300m, conceptos[1].Monto);
            Assert.True(conceptos.All(c => c.Calculado == true));
        }
    }
}

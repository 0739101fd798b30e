using Privenex.Zaltano4.Entidades;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace Privenex.Zaltano4.DA.Tests
{
    /// <summary>
    /// ValidadorSufijos por su camino público: ValidadorNCM pide al servicio (NcmDA, Ncm/SufijosArmadoItems) los
    /// sufijos de cada posición y valida el texto de sufijos de cada artículo.
    /// </summary>
    [Collection("ZaltanoApi")]
    public class ValidacionSufijosTests
    {
        private readonly ZaltanoApiFixture api;

        public ValidacionSufijosTests(ZaltanoApiFixture api) => this.api = api;

        [Fact]
        public async Task ValidarNCMYSufijos_informa_posiciones_inexistentes_y_sufijos_invalidos()
        {
            using (var usuario = await api.Ingresar("prueba"))
            {
                var da = new MongoDA(usuario, new LoggerPrueba(), new Cancelacion());
                // La posición 8471.30.12.000A pide AB (texto), ZA (seis dígitos) y TA (opción TA01 o TA02).
                await da.InsertNcmYSufijos(
                    new[] { new Ncm { m001 = "8471.30.12", m002 = "000", m003 = "A", m004 = "Máquinas portátiles", m015 = "0", m016 = "3",
                        m017 = "0", m018 = "0", m019 = "0", m021 = "0", m023 = "0", m024 = "0", m025 = "0", m026 = "0", m049 = "", m071 = "", m064 = "150324", Tipo = TipoNcm.Ncm } },
                    new[] { "AB", "ZA", "TA01", "TA02" }.Select(c => new Sufijo { Codigo = c, SIM = "8471.30.12.000", Detalle = c }));
                Assert.Equal(4, (await da.SufijosDeNcm("8471.30.12.000A")).Count);

                var validador = new ValidadorNCM(da, new UISinDialogos());

                // La posición escrita con puntos y sin el dígito verificador se busca por sus dos partes (Ncm/DetallePorPartes).
                var (existe, validado) = await validador.ValidarNCMArreglandoPuntos("8471,30,12,000");
                Assert.True(existe);
                Assert.Equal("8471.30.12.000A", validado.Ncm.POSICION_ARANCELARIA);
                Assert.False((await validador.ValidarNCMArreglandoPuntos("8471.30.12.999")).ok);
                const string ncm = "8471.30.12.000A";
                var errores = (await validador.ValidarNCMYSufijos(new[]
                {
                    (ncm, "AB(MODELO X)-ZA(123456)-TA01-"),
                    (ncm, "AB(MODELO X)-ZA(123456)-TA00-"),   // TA00: sin opción elegida, vale
                    (ncm, "AB(MODELO X)-ZA(123456)-"),        // falta TA
                    (ncm, "AB(MODELO X)-ZA(12345)-TA01-"),    // ZA no tiene seis dígitos
                    (ncm, "AB(MODELO X)-ZA(123456)-TA09-"),   // TA09 no es de la posición
                    (ncm, "AB(MODELO X)-ZA(123456)-TA01"),    // sin el guión final
                    ("9999.99.99.999Z", "AB(X)-"),
                })).ToList();

                var esperados = new[] { "AB(MODELO X)-ZA(123456)-", "AB(MODELO X)-ZA(12345)-TA01-", "AB(MODELO X)-ZA(123456)-TA09-", "AB(MODELO X)-ZA(123456)-TA01" };
                Assert.Equal(esperados.OrderBy(x => x, StringComparer.Ordinal),
                    errores.Where(e => e.error == "Sufijos invalidos").Select(e => e.sufijos).OrderBy(x => x, StringComparer.Ordinal));
                var (ncmInvalido, sufijos, error) = Assert.Single(errores, e => e.error != "Sufijos invalidos");
                Assert.Equal(("9999.99.99.999Z", null, "Ncm invalido"), (ncmInvalido, sufijos, error));
            }
        }

        /// <summary>La validación masiva no abre diálogos.</summary>
        private class UISinDialogos : IUIValidacionSufijos
        {
            public void MostrarMensajeNcmNoTieneSufijos() => throw new InvalidOperationException();
            public (bool result, string texto) IngresarSufijoTexto(string codigo, string detalle, bool soloDigitos, string valorDefecto) => throw new InvalidOperationException();
            public (bool result, string texto, bool sobreescribir) IngresarSufijoTextoConSobreescribir(string codigo, string detalle, bool soloDigitos) => throw new InvalidOperationException();
            public (bool result, string codigoSufijoSeleccionado) IngresarSufijoListbox(string codigo, List<Sufijo> listaSufijos, string valorDefecto) => throw new InvalidOperationException();
            public (bool result, string codigoSufijoSeleccionado, bool sobreescribir) IngresarSufijoListboxConSobreescribir(string codigo, List<Sufijo> listaSufijos) => throw new InvalidOperationException();
            public Task<T> MostrarPantallaCargando<T>(Task<T> task) => task;
        }
    }
}

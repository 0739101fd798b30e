using System;
using System.Linq;
using Privenex.MOA.ParseXml;
using Privenex.MOA.Web;
using Privenex.Tests;
using Xunit;

namespace Privenex.MOA.Web.Tests
{
    /// <summary>MOA login and declaration consultation (044's engine jobs) against the AFIP site stand-in.</summary>
    [Collection("SitioAfip")]
    public class ConsultaMoaTests
    {
        private const string Datos =
            "<sitioAfip captcha=\"ABC123\">" +
            "<usuario cuit=\"20111111112\" clave=\"Clave2024\" nombre=\"PEREZ JUAN\"><despachante cuit=\"20111111112\" nombre=\"PEREZ JUAN\"/></usuario>" +
            "<declaracion valor=\"24001IC04000101A\" cuitDespachante=\"20111111112\" cuitImpoExpo=\"30700000008\" descImpoExpo=\"COMERCIAL NORTE SA\" " +
            "fechaOficializacion=\"05/03/2024\" estado=\"OFIC\" canal=\"VERDE\" fechaEstado=\"05/03/2024\" destinacion=\"IC04\" fobMoneda=\"DOL\" fobImporte=\"15000.00\"/>" +
            "<declaracion valor=\"24001IC04000202B\" cuitDespachante=\"20111111112\" cuitImpoExpo=\"30700000008\" descImpoExpo=\"COMERCIAL NORTE SA\" " +
            "fechaOficializacion=\"20/03/2024\" estado=\"CANC\" canal=\"ROJO\" fechaEstado=\"28/03/2024\" destinacion=\"IC04\"/>" +
            "<declaracion valor=\"24001EC01000303D\" cuitDespachante=\"20111111112\" cuitImpoExpo=\"30712345671\" " +
            "fechaOficializacion=\"18/03/2024\" estado=\"CANC\" canal=\"NARANJA\" fechaEstado=\"25/03/2024\" destinacion=\"EC01\"/>" +
            "</sitioAfip>";

        [Fact]
        public void LoginYConsultaDeDeclaracionesDelImportador()
        {
            using (var sitio = new AfipSiteStandIn(Datos))
            {
                Configuracion.setDoAfipDummy(true);
                Configuracion.setHostDummy(sitio.HostDummy);
                var engine = new AfipHttpEngine();

                Assert.True(engine.login("20111111112", "Clave2024") == 0, engine.respuesta.Message + "\n" + sitio.Registro);
                var despachantes = engine.getCuitDespachantes();
                Assert.Equal("20111111112", despachantes.Single().Value);
                Assert.True(engine.selectCuitDespachante("20111111112"), engine.respuesta.Message + "\n" + sitio.Registro);

                var captcha = engine.SelectConsultaGlobal("01/03/2024", "31/03/2024", "30700000008");
                Assert.NotNull(captcha);
                Assert.True(engine.sendCaptcha("ABC123"), engine.respuesta.Message + "\n" + sitio.Registro);

                string xml = engine.getReporteConsultaGlobal("30700000008", "20111111112", "01/03/2024", "31/03/2024");
                var parser = new ParserXml();
                Assert.Equal(0, parser.HasError(xml).codigo);
                var declaraciones = parser.parse(xml);
                Assert.Equal(new[] { "24001IC04000101A", "24001IC04000202B" }, declaraciones.Select(d => d.Valor).ToArray());
            }
        }

        [Fact]
        public void ClaveIncorrectaDevuelveDos()
        {
            using (var sitio = new AfipSiteStandIn(Datos))
            {
                Configuracion.setDoAfipDummy(true);
                Configuracion.setHostDummy(sitio.HostDummy);
                var engine = new AfipHttpEngine();
                Assert.Equal(2, engine.login("20111111112", "OtraClave"));
                Assert.False(engine.LoginAfip);
            }
        }
    }
}

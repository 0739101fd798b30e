using System.Linq;
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Modelo.RensatixModel;
using Privenex.LanviTix.Modelo.RensatixModel.Eventos;
using Xunit;

namespace Privenex.LanviTix.Modelo.Tests
{
    /// <summary>The robot's text protocol (EventsUtils) and the conversion of a declaration for the web API.</summary>
    public class EventsUtilsTests
    {
        [Fact]
        public void GeneraLosComandosYLeeLaVentanaQueResponde()
        {
            var login = EventsUtils.GenerarEventsLogin("20111111112", "clave", "20222222223", "001", 10, 20, 7);
            Assert.Equal("LOGIN(20111111112,clave,20222222223,001)", login.Description);
            Assert.Equal(20, login.Destination);
            Assert.Equal("VALIDACION(5,24001IC04000001A)", EventsUtils.GenerarEventsValidar(5, "24001IC04000001A", 10, 20, 7).Description);

            var respuesta = new Events { ID = 3, Description = "LISTVIEW(7,Elija,x,a|b|,Aceptar|1,Cancelar|2,3)", Source = 20, Destination = 10, ProcesoID = 7 };
            var evento = Assert.IsType<Evento_ListView>(EventsUtils.ParsearEvents(respuesta));
            Assert.True(EventsUtils.EsVentana(evento));
            var ventana = EventsUtils.ObtenerVentanaRensatixEvents(evento);
            Assert.Equal(7, ventana.ID);
            Assert.Equal(new[] { "a", "b" }, evento.Opciones);
            Assert.Equal(new[] { "Aceptar", "Cancelar" }, ventana.BotonesVentanaRensatix.Select(b => b.Nombre));
            Assert.Equal("3", ventana.Item);
            Assert.Equal(7, evento.ProcesoID);
        }

        [Fact]
        public void LeeElResultadoDeLaOficializacionYDescartaLoDesconocido()
        {
            var oficializado = Assert.IsType<Evento_Resultado_Oficializacion>(EventsUtils.ParsearEvents(new Events { Description = "RESULTADO_OFICIALIZACION(12,24001IC04000001A)" }));
            Assert.Equal(12, oficializado.LanviTix_DDTID);
            Assert.Equal("24001IC04000001A", oficializado.NroDespacho);
            Assert.Null(EventsUtils.ParsearEvents(new Events { ID = 9, Description = "TELECARGA(20111111112,clave,20222222223)" }));
        }

        [Fact]
        public void ToWebApiPasaLosCamposDelDespacho()
        {
            var ddt = new LanviTix_DDT { ID = 4, IDDT = "24001IC04000001A", CDDTAGR = "20222222223", NDDTIMMIOE = "30999999990", ISTA = "IC04", CDDTBUR = "001", MDDTFOB = 1500.5, EstadoValidacionID = 2, Referencia = "archivo.txt" };
            var api = ddt.ToWebApi();
            Assert.Equal("24001IC04000001A", api.NroDespacho);
            Assert.Equal("20222222223", api.CuitDespachante);
            Assert.Equal("30999999990", api.CuitImpoExpo);
            Assert.Equal("IC04", api.Subregimen);
            Assert.Equal("001", api.Aduana);
            Assert.Equal(1500.5, api.MontoFOB);
            Assert.Equal("archivo.txt", api.Referencia);
        }
    }
}

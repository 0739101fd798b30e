using System;
using System.Linq;
using System.Text;
using GarneRen.General.Entidades.Grilla;
using Privenex.LanviTix.Datos.DA;
using Privenex.LanviTix.Modelo.Model;
using Privenex.LanviTix.Modelo.WebApi;
using Privenex.LanviTix.Web.WebApiClient;
using Xunit;

namespace Privenex.LanviTix.Datos.Tests
{
    /// <summary>023's client against the LanviTix Web API stand-in, which hands each route to 001.</summary>
    [Collection("LanviTix")]
    public class LanviTixApiTests
    {
        [Fact]
        public void CargarArchivo_ImportaElTxtQueLuegoListaElDespachante()
        {
            string txt = SimTxtTests.Txt.Replace("24001IC04000001A", "24001IC04000007B").Replace("20222222223", "20555555556");
            var resultado = ArchivoDespachoWebApiClient.CargarArchivo(new ArchivoDespachoWebApi { UserId = 7, ArchivoBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(txt)) });
            Assert.Empty(resultado.Errores);

            var lista = DespachoWebApiClient.ObtenerDespachos(new FiltrosDespachosWebApi { Despachantes = new[] { "20555555556" }.ToList(), Paginador = new Paginador() });

            var despacho = Assert.Single(lista.Despachos);
            Assert.Equal(("24001IC04000007B", "24001IC04000007B", 1500.5), (despacho.IDDTEXT, despacho.Referencia, despacho.MDDTFOB));
            Assert.Equal(1, lista.Paginador.CantidadRegistros);
            Assert.Equal(7, ArchivoDespachoDA.ObtenerUserId(despacho.ID));
            Assert.Contains(ArchivoDespachoWebApiClient.CargarArchivo(new ArchivoDespachoWebApi { ArchivoBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes("[DDT]\nDDDTDJV=ayer\n")) }).Errores,
                e => e.Descripcion.Contains("DDDTDJV"));
        }

        [Fact]
        public void MarcarPdfGeneradoOficializacion_MarcaSoloUnDespachoOficializado()
        {
            DespachoOficializadoDA.Insertar(new DespachoOficializado { NroDespacho = "24001IC04000077K", CuitDespachante = "20111111112" });

            Assert.True(DespachoWebApiClient.MarcarPdfGeneradoOficializacion("24001IC04000077K"));
            Assert.True(DespachoOficializadoDA.Seleccionar("24001IC04000077K").Single().PdfGenerado);
            Assert.False(DespachoWebApiClient.MarcarPdfGeneradoOficializacion("24001IC04000099Z"));
        }
    }
}

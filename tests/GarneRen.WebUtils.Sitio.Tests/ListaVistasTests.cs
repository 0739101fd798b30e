using Dapper;
using Xunit;

namespace GarneRen.WebUtils.Sitio.Tests
{
    /// <summary>The list views (_Lista_Filas, _Lista_Filas_Celda, _Lista_Scripts) as the site's Soporte lists show them.</summary>
    public sealed class ListaVistasTests : IClassFixture<SitioWebUtilsTests.Sitio>
    {
        readonly SitioWebUtilsTests.Sitio sitio;

        public ListaVistasTests(SitioWebUtilsTests.Sitio sitio) => this.sitio = sitio;

        [Fact]
        public void UnaCeldaMuestraElTextoDeLaBaseComoTexto()
        {
            var cookies = sitio.Ingresar();
            sitio.Get("WebUtilsSoporte/Soporte", cookies);
            // The first search creates WebUtilsLista; then a list whose name has angle brackets.
            sitio.Post("WebUtilsLista/SeleccionarStoredProcedure", "ID=ListaWebUtilsListas&Pagina=1&Primero=true", cookies);
            using (var db = sitio.Conexion())
                db.Execute("INSERT INTO WebUtilsLista (Nombre, StoredProcedure, Soporte) VALUES ('Clientes <Norte>', 'ListaClientesNorte', 0)");

            string filas = sitio.Post("WebUtilsLista/SeleccionarStoredProcedure", "ID=ListaWebUtilsListas&Pagina=1&Primero=true", cookies);

            Assert.Contains("Clientes &lt;Norte&gt;", filas);
            Assert.DoesNotContain("Clientes <Norte>", filas);
        }
    }
}

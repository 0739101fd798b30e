using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Privenex.Tests.Shared;
using Xunit;

namespace GarneRen.WebUtils.Sitio.Tests
{
    /// <summary>GarneRen.WebUtils' own test site (018, Global.asax.cs) under the IIS stand-in, with its WebUtils database on
    /// the SQL Server stand-in (sql/WebUtils.sql) and the Login API stand-in; each test is a browser session (cookies).</summary>
    public sealed class SitioWebUtilsTests : IClassFixture<SitioWebUtilsTests.Sitio>
    {
        public sealed class Sitio : IDisposable
        {
            public readonly SqlServerStandIn Sql = SqlServerStandIn.Iniciar(new[] { "WebUtils=sql/WebUtils.sql" });
            public readonly LoginApiStandIn Login = LoginApiStandIn.Iniciar();
            public readonly AspNetHostStandIn Web;

            public Sitio()
            {
                var ajustes = LoginApiStandIn.ClavesUrl.ToDictionary(k => k, k => Login.Url);
                ajustes["UrlPlantillasEmail"] = "{Url}Recursos/Plantillas/";
                Web = AspNetHostStandIn.Iniciar("018_GarneRen", new Dictionary<string, string> { ["WebUtils"] = Sql.CadenaConexion("WebUtils") }, ajustes);
            }

            /// <summary>A browser session logged in as the admin user through the site's login form.</summary>
            public CookieContainer Ingresar()
            {
                var cookies = new CookieContainer();
                var (estado, usuario) = Web.Post("WebUtilsLogin/Login", "Usuario=admin%40privenex.example&Password=Admin.2024&Proyecto=GarneRen.WebUtils", cookies);
                Assert.True(estado == HttpStatusCode.OK && usuario.Contains("\"UserId\":1"), usuario + Web.Salida);
                return cookies;
            }

            public string Get(string ruta, CookieContainer cookies)
            {
                var (estado, pagina) = Web.Get(ruta, cookies);
                Assert.True(estado == HttpStatusCode.OK, ruta + ": " + estado + "\n" + pagina + Web.Salida);
                return pagina;
            }

            public string Post(string ruta, string formulario, CookieContainer cookies)
            {
                var (estado, pagina) = Web.Post(ruta, formulario, cookies);
                Assert.True(estado == HttpStatusCode.OK, ruta + ": " + estado + "\n" + pagina + Web.Salida);
                return pagina;
            }

            public void Dispose()
            {
                Web.Dispose();
                Login.Dispose();
                Sql.Dispose();
            }
        }

        readonly Sitio sitio;

        public SitioWebUtilsTests(Sitio sitio) => this.sitio = sitio;

        [Fact]
        public void LaRaizVaAPruebasIndexYLaWebApiContesta()
        {
            var (estado, pagina) = sitio.Web.Get("");
            Assert.True(estado == HttpStatusCode.OK, pagina + sitio.Web.Salida);
            Assert.Contains("<h2>Pruebas de WebUtils</h2>", pagina);

            Assert.Equal((HttpStatusCode.OK, "\"Conexion obtenida\""), sitio.Web.Get("api/WebUtilsConexion/GetConexion"));
        }

        [Fact]
        public void ElLoginDelNavegadorPideLaContraseñaYLaSesionSeMantieneHastaCerrarla()
        {
            Assert.Equal((HttpStatusCode.OK, ""), sitio.Web.Post("WebUtilsLogin/Login", "Usuario=admin%40privenex.example&Password=&Proyecto=GarneRen.WebUtils"));
            Assert.Equal((HttpStatusCode.OK, ""), sitio.Web.Post("WebUtilsLogin/Login", "Usuario=admin%40privenex.example&Password=otra&Proyecto=GarneRen.WebUtils"));

            var cookies = new CookieContainer();
            string usuario = sitio.Post("WebUtilsLogin/Login", "Usuario=admin%40privenex.example&Password=Admin.2024&Proyecto=GarneRen.WebUtils", cookies);
            string idConexion = usuario.Split(new[] { "\"IdConexion\":\"" }, StringSplitOptions.None)[1].Split('"')[0];
            Assert.Equal("\"" + idConexion + "\"", sitio.Get("WebUtilsAsincronico/EnviarConexion", cookies));

            var (estado, _) = sitio.Web.Get("WebUtilsLogin/CerrarSesion", cookies);
            Assert.Equal(HttpStatusCode.Redirect, estado);
            Assert.Equal("\"WebUtilsSinLogin\"", sitio.Get("WebUtilsAsincronico/EnviarConexion", cookies));
            Assert.Contains("Login.Proyecto = 'GarneRen.WebUtils';", sitio.Get("Account/Login", cookies));
        }

        [Fact]
        public void LaConfiguracionDeMailsMuestraLaPlantillaComoImagen()
        {
            string pagina = sitio.Get("WebUtilsNotificacion/ConfiguracionMail", sitio.Ingresar());

            Assert.Contains("Configuración de notificaciones por Email", pagina);
            Assert.Contains("data:image/png;base64, /9j/", pagina);
        }

        [Fact]
        public void SoporteMuestraLasListasDeLaBaseYSusPlantillas()
        {
            var cookies = sitio.Ingresar();

            Assert.Contains("WebUtilsListaCargarStoreListaWebUtilsListas", sitio.Get("WebUtilsSoporte/Soporte", cookies));
            // Each search registers its list in WebUtilsLista (created by the first one), the table the list shows.
            sitio.Post("WebUtilsLista/SeleccionarStoredProcedure", "ID=ListaWebUtilsListas&Pagina=1&Primero=true", cookies);
            Assert.Contains("id=\"WebUtilsListaCelda_1_Nombre_ListaWebUtilsListas\"", sitio.Post("WebUtilsLista/SeleccionarStoredProcedure", "ID=ListaWebUtilsListas&Pagina=1&Primero=true", cookies));
            Assert.Contains("No hay plantillas guardadas", sitio.Post("WebUtilsLista/ObtenerPlantillas", "ID=ListaWebUtilsListas", cookies));

            Assert.Contains("No tiene reportes", sitio.Get("WebUtilsReporte/ObtenerReportes", cookies));
            Assert.Equal("", sitio.Post("WebUtilsLoginLocal/Login", "Usuario=ADMIN&Password=x", new CookieContainer()));
        }

        [Fact]
        public void TareasSugerenciasYMesaDeAyudaMuestranSusSolapasYBotones()
        {
            var cookies = sitio.Ingresar();

            Assert.Contains("id=\"WebUtilsTab_TabsAplicaciones_tabAplicacion1001\"", sitio.Get("WebUtilsLogin/Tareas", cookies));
            string tareas = sitio.Get("WebUtilsLogin/ObtenerTareasAplicacion?AplicacionID=1001", cookies);
            Assert.Contains("id=\"WebUtilsTab_TabsTareas_TabTareasTerminadas\"", tareas);
            Assert.Contains("id=\"btnCrearTarea\"", tareas);
            Assert.Contains("id=\"WebUtilsTab_TabsSugerencias_TabSugerenciasPendientes\"", sitio.Get("WebUtilsLogin/ObtenerSugerenciasAplicacion?AplicacionID=1001", cookies));
            Assert.Contains("id=\"WebUtilsTab_tabsUsuariosSolucionadosPendientes_tabPendientesUsuarios\"", sitio.Get("WebUtilsLogin/MesaAyuda", cookies));
        }

        [Fact]
        public void LosContactosMuestranSuOrganizacionYLegajo()
        {
            string contactos = sitio.Get("WebUtilsLogin/ObtenerContactosSelect2?TerminoBusqueda=102", sitio.Ingresar());

            Assert.Contains("\"text\":\"Luis Pérez [102]\"", contactos);
            Assert.Contains("Despachos de Prueba S.A.", contactos);
        }

        [Fact]
        public void LaGrillaDeLaAplicacionBuscaEnLaBaseYGraficaUnaColumnaEnTorta()
        {
            var cookies = sitio.Ingresar();
            const string busqueda = "GrillaNombre=Despachos&ReporteID=1&ConnectionString=WebUtils&Pagina=1&TamanioPagina=10"
                + "&CamposBusqueda[0].Tipo=1&CamposBusqueda[0].TipoBusqueda=4&CamposBusqueda[0].Valor=IC04&CamposBusqueda[0].Columnas[0]=Numero&CamposBusqueda[0].TablaID=1"
                + "&ColumnasOrder[0].Tabla=Despachos&ColumnasOrder[0].Columna=Numero&ColumnasOrder[0].ColumnaOrderBy=[Despachos-Numero]";

            Assert.Contains("\"Nombre\":\"Despachos\"", sitio.Get("WebUtilsLogin/ObtenerGrilla?GrillaID=1", cookies));
            string resultado = sitio.Post("WebUtilsGrillaEnlazada/Buscar", busqueda, cookies);
            Assert.Contains("\"CantidadTotalRegistros\":2", resultado);
            Assert.Contains("\"Valor\":\"24073IC04000456B\"", resultado);

            string torta = sitio.Post("WebUtilsGrillaEnlazada/GraficarColumna", busqueda + "&ColumnaIDGraficar=2", cookies);
            Assert.Contains("PieChart", torta);
            Assert.Contains("30798765430", torta);
        }

        [Fact]
        public void LaPaginaDeUnPdfSeConvierteEnImagen()
        {
            string pdf = "%PDF-1.1\n1 0 obj<</Type/Catalog/Pages 2 0 R>>endobj\n2 0 obj<</Type/Pages/Kids[3 0 R]/Count 1>>endobj\n"
                + "3 0 obj<</Type/Page/Parent 2 0 R/MediaBox[0 0 200 100]>>endobj\ntrailer<</Root 1 0 R>>\n%%EOF\n";
            string base64 = Uri.EscapeDataString(Convert.ToBase64String(Encoding.ASCII.GetBytes(pdf)));

            string imagen = sitio.Post("WebUtilsArchivoPDF/ObtenerPaginaArchivo", "Pagina=1&ArchivoBase64=" + base64, sitio.Ingresar());

            Assert.StartsWith("\"iVBORw0KGgo", imagen);
        }

        [Fact]
        public void LaListaDeLaWebApiPideUsuarioYContraseña()
        {
            Assert.Equal(HttpStatusCode.Unauthorized, ObtenerLista("admin@privenex.example:otra").Estado);

            var (estado, lista) = ObtenerLista("admin@privenex.example:Admin.2024");
            Assert.Equal(HttpStatusCode.OK, estado);
            Assert.Contains("\"Objetos\":", lista);
        }

        (HttpStatusCode Estado, string Cuerpo) ObtenerLista(string credenciales)
        {
            var pedido = (HttpWebRequest)WebRequest.Create(sitio.Web.Url + "api/WebUtilsLista/PostObtenerLista");
            pedido.Method = "POST";
            pedido.ContentType = "application/json";
            pedido.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(credenciales));
            byte[] cuerpo = Encoding.UTF8.GetBytes("{\"ID\":\"ListaWebUtilsListas\",\"Pagina\":1,\"UserId\":1,\"Origen\":1,\"ParametrosStore\":[]}");
            using (var s = pedido.GetRequestStream()) s.Write(cuerpo, 0, cuerpo.Length);
            HttpWebResponse respuesta;
            try { respuesta = (HttpWebResponse)pedido.GetResponse(); }
            catch (WebException ex) when (ex.Response != null) { respuesta = (HttpWebResponse)ex.Response; }
            using (respuesta)
            using (var lector = new StreamReader(respuesta.GetResponseStream()))
                return (respuesta.StatusCode, lector.ReadToEnd());
        }
    }
}

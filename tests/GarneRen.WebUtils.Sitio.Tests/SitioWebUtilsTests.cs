using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Dapper;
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
                Web = AspNetHostStandIn.Iniciar("GarneRen.WebUtils", new Dictionary<string, string> { ["WebUtils"] = Sql.CadenaConexion("WebUtils") }, ajustes);
            }

            /// <summary>A browser session logged in as the admin user through the site's login form.</summary>
            public CookieContainer Ingresar()
            {
                var cookies = new CookieContainer();
                var (estado, usuario) = Web.Post("WebUtilsLogin/Login", "Usuario=admin%40privenex.example&Password=Admin.2024&Proyecto=GarneRen.WebUtils", cookies);
                Assert.True(estado == HttpStatusCode.OK && usuario.Contains("\"UserId\":1"), usuario + Web.Salida);
                return cookies;
            }

            public SqlConnection Conexion() => new SqlConnection(Sql.CadenaConexion("WebUtils"));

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
            // Without a session user the site's pages send the browser to the login.
            Assert.Equal(HttpStatusCode.Redirect, sitio.Web.Get("WebUtilsSoporte/Soporte", cookies).Estado);
            Assert.Contains("Login.Proyecto = 'GarneRen.WebUtils';", sitio.Get("Account/Login", cookies));
        }

        [Fact]
        public void LaClaveSeRestableceSoloDesdeElEnlaceDelMail()
        {
            const string ingreso = "Usuario=operador%40privenex.example&Proyecto=GarneRen.WebUtils&Password=";
            Assert.Equal("false", sitio.Post("WebUtilsLogin/RestablecerPassword?UserId=2", "Password=Otra.2024", new CookieContainer()));
            Assert.Contains("\"UserId\":2", sitio.Post("WebUtilsLogin/Login", ingreso + "Operador.2024", new CookieContainer()));

            // The link of the "forgot password" mail opens the reset form, from which the password is changed.
            sitio.Get("WebUtilsLogin/OlvidoPassword?Email=operador%40privenex.example", new CookieContainer());
            string mail;
            using (var db = sitio.Conexion())
                mail = db.QuerySingle<string>("SELECT CuerpoMail FROM WebUtilsNotificacion WHERE UserIdReceptor = 2 AND CuerpoMail LIKE '%RestablecerClave=%'");
            var cookies = new CookieContainer();
            Assert.Contains("RestablecerPassword?UserId=' + 2,", sitio.Get("Account/Login?RestablecerClave=" + mail.Split(new[] { "RestablecerClave=" }, StringSplitOptions.None)[1].Split('\'')[0], cookies));
            Assert.Equal("true", sitio.Post("WebUtilsLogin/RestablecerPassword?UserId=2", "Password=Otra.2024", cookies));
            Assert.Contains("\"UserId\":2", sitio.Post("WebUtilsLogin/Login", ingreso + "Otra.2024", new CookieContainer()));
        }

        [Fact]
        public void ElAutenticadorDeUnaPersonaSoloLoRegeneraSuSesion()
        {
            const string ruta = "WebUtilsLogin/ObtenerGoogleAuthenticator?CodigoUnicoIdentificacion=27123456780&EmisorID=1";
            var cookies = sitio.Ingresar();
            string codigo = sitio.Get(ruta + "&Regenerar=false", cookies).Split(new[] { "\"CodigoInstalacion\":" }, StringSplitOptions.None)[1].Split(',')[0];

            Assert.Equal("", sitio.Get(ruta, new CookieContainer()));
            Assert.Contains("\"CodigoInstalacion\":" + codigo + ",", sitio.Get(ruta + "&Regenerar=false", cookies));
        }

        [Fact]
        public void LaConfiguracionDeMailsMuestraLaPlantillaComoImagenYLosTiposConfigurables()
        {
            var cookies = sitio.Ingresar();
            // The first visit creates the notification tables; then two types whose mail the user may configure.
            sitio.Get("WebUtilsNotificacion/ConfiguracionMail", cookies);
            using (var db = sitio.Conexion())
                db.Execute("INSERT INTO WebUtilsTipoNotificacion (Nombre, Mensaje, Habilitado, EnviarMail, EnviarRALBETO, AgruparEnvioMailPorUsuario, EnvioMailConfigurable)"
                    + " VALUES ('Despacho oficializado', 'Se oficializó', 1, 1, 0, 0, 1), ('Despacho cancelado', 'Se canceló', 1, 1, 0, 0, 1)");

            string pagina = sitio.Get("WebUtilsNotificacion/ConfiguracionMail", cookies);

            Assert.Contains("Configuración de notificaciones por Email", pagina);
            Assert.Contains("data:image/png;base64, /9j/", pagina);
            Assert.Contains("Despacho oficializado", pagina);
            Assert.Contains("Despacho cancelado", pagina);
            Assert.Contains("class=\"WebUtilsMensajeCargando", pagina);
        }

        [Fact]
        public void SoporteMuestraLasListasDeLaBaseYSusPlantillas()
        {
            var cookies = sitio.Ingresar();

            Assert.Contains("WebUtilsListaCargarStoreListaWebUtilsListas", sitio.Get("WebUtilsSoporte/Soporte", cookies));
            // Each search registers its list in WebUtilsLista (created by the first one), the table the list shows.
            sitio.Post("WebUtilsLista/SeleccionarStoredProcedure", "ID=ListaWebUtilsListas&Pagina=1&Primero=true", cookies);
            Assert.Contains("id=\"WebUtilsListaCelda_1_Nombre_ListaWebUtilsListas\"", sitio.Post("WebUtilsLista/SeleccionarStoredProcedure", "ID=ListaWebUtilsListas&Pagina=1&Primero=true", cookies));
            // A cell shows the stored text as text (_Lista_Filas_Celda).
            using (var db = sitio.Conexion())
                db.Execute("INSERT INTO WebUtilsLista (Nombre, StoredProcedure, Soporte) VALUES ('Clientes <Norte>', 'ListaClientesNorte', 0)");
            Assert.Contains("Clientes &lt;Norte&gt;", sitio.Post("WebUtilsLista/SeleccionarStoredProcedure", "ID=ListaWebUtilsListas&Pagina=1&Primero=true", cookies));
            Assert.Contains("No hay plantillas guardadas", sitio.Post("WebUtilsLista/ObtenerPlantillas", "NombreLista=ListaWebUtilsListas", cookies));
            using (var db = sitio.Conexion())
                db.Execute("INSERT INTO WebUtilsListaPlantilla (ListaID, Nombre, UserId) SELECT ID, 'Solo soporte', 1 FROM WebUtilsLista WHERE Nombre = 'ListaWebUtilsListas'");
            Assert.Contains(">Solo soporte</div>", sitio.Post("WebUtilsLista/ObtenerPlantillas", "NombreLista=ListaWebUtilsListas", cookies));

            Assert.Contains("No tiene reportes", sitio.Get("WebUtilsReporte/ObtenerReportes", cookies));
            Assert.Equal("", sitio.Post("WebUtilsLoginLocal/Login", "Usuario=ADMIN&Password=x", new CookieContainer()));
        }

        [Fact]
        public void LasActividadesDeUnObjetoSeListan()
        {
            // WebUtilsActividad, created at the site's start, with activities of objects 7 and 8.
            using (var db = sitio.Conexion())
                db.Execute("INSERT INTO WebUtilsActividad (WebUtilsTipoActividadID, UserId, FechaInicio, Ajax, ObjetoID, IP, Navegador, VersionNavegador)"
                    + " VALUES (1, 1, '2024-05-02 09:15', 0, 7, '10.0.0.5', 'Firefox', '126'), (1, 2, '2024-05-03 11:00', 0, 7, '10.0.0.9', 'Chrome', '125'), (1, 1, '2024-05-03 12:00', 0, 8, '10.0.0.6', 'Firefox', '126')");

            string actividades = sitio.Get("WebUtilsActividad/ObtenerActividades?ID=Despacho7&ObjetoID=7", sitio.Ingresar());

            Assert.Contains("<table id=\"tblActividadesDespacho7\"", actividades);
            Assert.Contains("<td>10.0.0.5</td><td>Firefox 126</td>", actividades);
            Assert.Contains("<td>10.0.0.9</td><td>Chrome 125</td>", actividades);
            Assert.DoesNotContain("10.0.0.6", actividades);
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
        public void OrdenarPorUnaColumnaFueraDelReporteNoLaAgregaALasBusquedasSiguientes()
        {
            var cookies = sitio.Ingresar();
            const string busqueda = "GrillaNombre=Despachos&ReporteID=1&ConnectionString=WebUtils&Pagina=1&TamanioPagina=10"
                + "&CamposBusqueda[0].Tipo=1&CamposBusqueda[0].TipoBusqueda=4&CamposBusqueda[0].Valor=IC04&CamposBusqueda[0].Columnas[0]=Numero&CamposBusqueda[0].TablaID=1"
                + "&ColumnasOrder[0].Tabla=Despachos&ColumnasOrder[0].Columna=";

            sitio.Get("WebUtilsLogin/ObtenerGrilla?GrillaID=1", cookies);
            string ordenada = sitio.Post("WebUtilsGrillaEnlazada/Buscar", busqueda + "CuitImportadorExportador", cookies);
            Assert.InRange(ordenada.IndexOf("30712345670"), 0, ordenada.IndexOf("30798765430"));
            string siguiente = sitio.Post("WebUtilsGrillaEnlazada/Buscar", busqueda + "Numero", cookies);
            Assert.InRange(siguiente.IndexOf("24001IC04000123A"), 0, siguiente.IndexOf("24073IC04000456B"));
            Assert.DoesNotContain("Despachos-CuitImportadorExportador", siguiente);
        }

        [Fact]
        public void LaPaginaDeUnPdfSeConvierteEnImagen()
        {
            Assert.StartsWith("\"iVBORw0KGgo", ImagenDePagina(sitio.Ingresar()));
        }

        [Fact]
        public void ElPdfPorRutaSeAbreDesdeLaCarpetaDelSitioYNoDeOtra()
        {
            var cookies = sitio.Ingresar();
            Directory.CreateDirectory(Path.Combine(sitio.Web.Carpeta, "Archivos"));
            string delSitio = Path.Combine(sitio.Web.Carpeta, "Archivos", "despacho.pdf"), deOtraCarpeta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            File.WriteAllText(delSitio, Pdf);
            File.WriteAllText(deOtraCarpeta, Pdf);
            try
            {
                Assert.Equal("1", sitio.Get("WebUtilsArchivoPDF/ObtenerCantidadPaginas?RutaArchivo=Archivos/despacho.pdf", cookies));
                Assert.StartsWith("\"iVBORw0KGgo", sitio.Post("WebUtilsArchivoPDF/ObtenerPaginaArchivo", "Pagina=1&RutaArchivo=" + Uri.EscapeDataString(delSitio), cookies));
                Assert.Equal(HttpStatusCode.NotFound, sitio.Web.Get("WebUtilsArchivoPDF/ObtenerCantidadPaginas?RutaArchivo=" + Uri.EscapeDataString(deOtraCarpeta), cookies).Estado);
                Assert.Equal(HttpStatusCode.NotFound, sitio.Web.Post("WebUtilsArchivoPDF/ObtenerPaginaArchivo", "Pagina=1&RutaArchivo=" + Uri.EscapeDataString(deOtraCarpeta), cookies).Estado);
            }
            finally
            {
                File.Delete(deOtraCarpeta);
            }
        }

        [Fact]
        public void LasDescargasExcelFuncionanDespuesDeUnaImagenDePdf()
        {
            var cookies = sitio.Ingresar();
            // Magick.NET's native library, loaded for the page image, must leave System.Drawing its fonts (ClosedXML's AdjustToContents).
            ImagenDePagina(cookies);

            string libro = sitio.Post("WebUtilsExcel/DescargarExcel", "NombreArchivo=despachos.xlsx&Hojas[0].Nombre=Despachos&Hojas[0].Tabla.Columnas[0].Nombre=Numero"
                + "&Hojas[0].Tabla.Filas[0].Celdas[0].Valor=24001IC04000123A", cookies);
            Assert.Contains("\"NombreArchivoDescarga\":\"despachos.xlsx\",\"ArchivoBase64\":\"UEsDB", libro);
            sitio.Get("WebUtilsSoporte/Soporte", cookies);
            Assert.Contains("\"ArchivoBase64\":\"UEsDB", sitio.Post("WebUtilsLista/DescargarExcelStoredProcedure", "ID=ListaWebUtilsReportes&Pagina=1&Primero=true", cookies));
        }

        const string Pdf = "%PDF-1.1\n1 0 obj<</Type/Catalog/Pages 2 0 R>>endobj\n2 0 obj<</Type/Pages/Kids[3 0 R]/Count 1>>endobj\n"
            + "3 0 obj<</Type/Page/Parent 2 0 R/MediaBox[0 0 200 100]>>endobj\ntrailer<</Root 1 0 R>>\n%%EOF\n";

        string ImagenDePagina(CookieContainer cookies)
        {
            return sitio.Post("WebUtilsArchivoPDF/ObtenerPaginaArchivo", "Pagina=1&ArchivoBase64=" + Uri.EscapeDataString(Convert.ToBase64String(Encoding.ASCII.GetBytes(Pdf))), cookies);
        }

        [Fact]
        public void LaListaDeLaWebApiPideUsuarioYContraseñaYDaLasFilasDeUnaListaGuardada()
        {
            Assert.Equal(HttpStatusCode.Unauthorized, ObtenerLista("admin@privenex.example:otra").Estado);
            // The list as the site stores it: its first search registers it in WebUtilsLista, where its procedure is named.
            var cookies = sitio.Ingresar();
            sitio.Get("WebUtilsSoporte/Soporte", cookies);
            sitio.Post("WebUtilsLista/SeleccionarStoredProcedure", "ID=ListaWebUtilsListasOrigenesBusquedas&Pagina=1&Primero=true", cookies);
            using (var db = sitio.Conexion())
            {
                db.Execute("CREATE PROCEDURE ListaOrigenesBusqueda AS SELECT ID, Nombre FROM WebUtilsListaOrigenBusqueda");
                db.Execute("UPDATE WebUtilsLista SET StoredProcedure = 'ListaOrigenesBusqueda' WHERE Nombre = 'ListaWebUtilsListasOrigenesBusquedas'");
            }

            var (estado, lista) = ObtenerLista("admin@privenex.example:Admin.2024");

            Assert.Equal(HttpStatusCode.OK, estado);
            Assert.Contains("{\"ID\":6,\"Nombre\":\"Excel Web\"}", lista);
            // The API's search is recorded with the caller's origin (2, Windows).
            using (var db = sitio.Conexion())
                Assert.Equal(1, db.QuerySingle<int>("SELECT count(*) FROM WebUtilsListaBusqueda WHERE NombreLista = 'ListaWebUtilsListasOrigenesBusquedas' AND OrigenID = 2"));
            // A list whose rows can't be loaded is an error, not an empty list.
            using (var db = sitio.Conexion())
                db.Execute("DROP PROCEDURE ListaOrigenesBusqueda");
            Assert.Equal(HttpStatusCode.InternalServerError, ObtenerLista("admin@privenex.example:Admin.2024").Estado);
        }

        (HttpStatusCode Estado, string Cuerpo) ObtenerLista(string credenciales)
        {
            var pedido = (HttpWebRequest)WebRequest.Create(sitio.Web.Url + "api/WebUtilsLista/PostObtenerLista");
            pedido.Method = "POST";
            pedido.ContentType = "application/json";
            pedido.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(credenciales));
            byte[] cuerpo = Encoding.UTF8.GetBytes("{\"ID\":\"ListaWebUtilsListasOrigenesBusquedas\",\"Pagina\":1,\"UserId\":1,\"Origen\":2,"
                + "\"TipoObjeto\":\"GarneRen.General.Entidades.WebUtils.Lista.WebUtilsListaOrigenBusqueda, GarneRen.General.Entidades\",\"ParametrosStore\":[]}");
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

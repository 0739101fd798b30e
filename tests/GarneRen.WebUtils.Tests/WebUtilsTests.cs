using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Hosting;
using System.Web.SessionState;
using GarneRen.General;
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Objeto;
using GarneRen.General.Entidades.SQL;
using GarneRen.WebUtils;
using GarneRen.WebUtils.Controllers;
using GarneRen.WebUtils.Entidades;
using GarneRen.WebUtils.Entidades.ListaEnlazada;
using GarneRen.WebUtils.Entidades.Parametros;
using GarneRen.WebUtils.Utils;
using Privenex.Tests.Shared;
using Xunit;

namespace GarneRen.WebUtils.Tests
{
    public class ClientePrueba
    {
        [WebUtilsListaAtributo(EsIdentificador = true)]
        public int ID { get; set; }

        [WebUtilsListaAtributo(Filtro = true)]
        public string Nombre { get; set; }

        [WebUtilsListaAtributo]
        public DateTime Alta { get; set; }

        [WebUtilsListaAtributo]
        public int Zona { get; set; }
    }

    /// <summary>
    /// Se crea dentro del dominio de una aplicación ASP.NET (ApplicationHost) para mostrar vistas como en un sitio.
    /// </summary>
    public class SitioPrueba : MarshalByRefObject
    {
        private class ControladorPrueba : Controller
        {
        }

        /// <summary>Una petición a la ruta, con su sesión, como la del sitio, y el motor de vistas precompiladas.</summary>
        private static HttpContext NuevoContexto(string Ruta)
        {
            var contexto = new HttpContext(new SimpleWorkerRequest(Ruta, "", new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(contexto, new HttpSessionStateContainer("sesion", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = contexto;

            RazorGeneratorMvcStart.Start();
            return contexto;
        }

        public string[] MostrarLogin(string Usuario)
        {
            var contexto = NuevoContexto("Account/Login");

            var datosRuta = new RouteData();
            datosRuta.Values["controller"] = "Account";
            datosRuta.Values["action"] = "Login";
            var contextoControlador = new ControllerContext(new HttpContextWrapper(contexto), datosRuta, new ControladorPrueba());

            ViewEngineResult vista = ViewEngines.Engines.FindView(contextoControlador, "~/Views/Shared/_Login.cshtml", null);
            if (vista.View == null)
                return null;

            var modelo = WebUtilsLogin.ObtenerParametrosLogin("Home", "Index", "Privenex.Coordinador.WebApp", GarneRen.WebUtils.Entidades.Enums.LogoEnum.DorbeNor,
                GarneRen.General.Entidades.Login.UtilidadesAplicacionEnum.Despachos, false, null, null, null, null);
            modelo.UserName = Usuario;
            var html = new StringWriter();
            vista.View.Render(new ViewContext(contextoControlador, vista.View, new ViewDataDictionary(modelo), new TempDataDictionary(), html), html);
            return new[] { html.ToString(), (string)contexto.Session["Proyecto"] };
        }

        /// <summary>Muestra la vista parcial con el modelo y devuelve la página y el controlador que sigue en la misma sesión.</summary>
        private static string Mostrar<T>(string Vista, object Modelo, out T Controlador) where T : Controller, new()
        {
            var contexto = NuevoContexto("Pruebas/Index");
            var datosRuta = new RouteData();
            datosRuta.Values["controller"] = "Pruebas";
            Controlador = new T();
            Controlador.ControllerContext = new ControllerContext(new HttpContextWrapper(contexto), datosRuta, Controlador);

            ViewEngineResult vista = ViewEngines.Engines.FindView(Controlador.ControllerContext, Vista, null);
            var html = new StringWriter();
            vista.View.Render(new ViewContext(Controlador.ControllerContext, vista.View, new ViewDataDictionary(Modelo), new TempDataDictionary(), html), html);
            return html.ToString();
        }

        private static WebUtilsStoredProcedure DespachosPorCuit()
        {
            return new WebUtilsStoredProcedure { Nombre = "DespachosPorCuit", Parametros = new List<WebUtilsParametroStoredProcedure> { new WebUtilsParametroStoredProcedure { Nombre = "Desde", Valor = 1 } } };
        }

        public string[] MostrarListaEnlazadaYBuscar(string ConnectionString)
        {
            WebUtilsListaEnlazadaController controlador;
            string pagina = Mostrar("~/Views/Shared/_ListaEnlazada.cshtml", new ParametrosVistaParcialListaEnlazada { ID = "Cuits", ConnectionString = ConnectionString, StoredProcedure = DespachosPorCuit() }, out controlador);

            var lista = (ResultadoListaEnlazada)((PartialViewResult)controlador.SeleccionarStoredProcedure("Sin despachos", "Cuits", "", 0, 1)).Model;
            var excel = (WebUtilsDescarga)controlador.DescargarExcelStoredProcedure("Cuits", "Sin despachos", "Cuits", 0).Data;
            return new[] { pagina, string.Join(",", lista.Resultados.Select(r => ((IDictionary<string, object>)r)["Cuit"])), excel.NombreArchivoDescarga };
        }

        public string MostrarEncabezadoLogin(string SubDirectorioWeb)
        {
            ControladorPrueba controlador;
            return Mostrar("~/Views/Shared/_EncabezadoLogin.cshtml", new ParametrosVistaParcialEncabezadoLogin { SubDirectorioWeb = SubDirectorioWeb, MostrarMenu = false }, out controlador);
        }

        public string[] MostrarGraficoTortaEnlazadoYBuscar(string ConnectionString)
        {
            WebUtilsGraficoTortaEnlazadoController controlador;
            string pagina = Mostrar("~/Views/Shared/_WebUtilsGraficoTortaEnlazado.cshtml", new ParametrosVistaParcialWebUtilsGraficoTortaEnlazado { ID = "Cuits", ConnectionString = ConnectionString, StoredProcedure = DespachosPorCuit() }, out controlador);

            var grafico = (ParametrosVistaParcialWebUtilsGraficoTorta)((PartialViewResult)controlador.SeleccionarStoredProcedure("Sin despachos", "Despachos", 0, 0, true, "Cuits")).Model;
            return new[] { pagina, string.Join(",", grafico.Valores.Select(v => v.Key + "=" + v.Value)) };
        }
    }

    public class WebUtilsTests
    {
        /// <summary>Ejecuta la prueba dentro de un sitio ASP.NET hecho con los ensamblados de la prueba.</summary>
        private static void EnSitio(Action<SitioPrueba> Prueba)
        {
            string sitio = Path.Combine(Path.GetTempPath(), "SitioWebUtils" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(sitio, "bin"));
            foreach (string archivo in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
                File.Copy(archivo, Path.Combine(sitio, "bin", Path.GetFileName(archivo)));
            File.WriteAllText(Path.Combine(sitio, "Web.config"), "<configuration><system.web><compilation debug=\"true\" /></system.web></configuration>");
            try
            {
                Prueba((SitioPrueba)ApplicationHost.CreateApplicationHost(typeof(SitioPrueba), "/", sitio));
            }
            finally
            {
                try { Directory.Delete(sitio, true); } catch (IOException) { }
            }
        }

        [Fact]
        public void ElMotorDeVistasEncuentraElLoginPrecompiladoYLoMuestraConSuModelo()
        {
            EnSitio(host =>
            {
                string[] resultado = host.MostrarLogin("operador.prueba");

                Assert.NotNull(resultado);
                Assert.Equal("Privenex.Coordinador.WebApp", resultado[1]);
                Assert.Contains("operador.prueba", resultado[0]);
                Assert.Contains("function MostrarCargandoGeneral()", resultado[0]);
                Assert.Contains("txtChatAnonimoNombre", resultado[0]);
            });
        }

        [Fact]
        public void ElEncabezadoPideLasNotificacionesDentroDelSubdirectorioDelSitio()
        {
            EnSitio(host =>
            {
                string pagina = host.MostrarEncabezadoLogin("Sitio");

                Assert.Contains("NavegarAjax('/Sitio/WebUtilsNotificacion/ObtenerNotificaciones'", pagina);
                Assert.Contains("NavegarAjax('/Sitio/WebUtilsNotificacion/ObtenerCantidadNoVistas'", pagina);
            });
        }

        /// <summary>Una base del stand-in de SQL Server con el stored procedure que dan a la lista y al gráfico enlazados.</summary>
        private static SqlServerStandIn BaseDespachos()
        {
            var sql = SqlServerStandIn.Iniciar(null);
            using (var db = new SqlConnection(sql.CadenaConexion("master")))
            {
                db.Open();
                new SqlCommand("CREATE TABLE Despachos (ID int, Cuit varchar(11)); INSERT INTO Despachos VALUES (1, '30712345670'), (2, '30712345670'), (3, '30798765430')", db).ExecuteNonQuery();
                new SqlCommand("CREATE PROCEDURE DespachosPorCuit @Desde int AS SELECT Cuit, Cuit AS WebUtilsDescripcion, count(*) AS WebUtilsCantidad FROM Despachos WHERE ID >= @Desde GROUP BY Cuit ORDER BY Cuit", db).ExecuteNonQuery();
            }
            return sql;
        }

        [Fact]
        public void LaListaEnlazadaNoPoneLaConexionEnLaPaginaYBuscaYDescargaConLaDeLaSesion()
        {
            using (var sql = BaseDespachos())
                EnSitio(host =>
                {
                    string[] resultado = host.MostrarListaEnlazadaYBuscar(sql.CadenaConexion("master"));

                    Assert.Contains("function BuscarResultadosListaEnlazadaCuits(Pagina)", resultado[0]);
                    Assert.DoesNotContain(sql.CadenaConexion("master"), resultado[0]);
                    Assert.Equal("30712345670,30798765430", resultado[1]);
                    Assert.Equal("Cuits.xlsx", resultado[2]);
                });
        }

        [Fact]
        public void ElGraficoTortaEnlazadoNoPoneLaConexionEnLaPaginaYGraficaConLaDeLaSesion()
        {
            using (var sql = BaseDespachos())
                EnSitio(host =>
                {
                    string[] resultado = host.MostrarGraficoTortaEnlazadoYBuscar(sql.CadenaConexion("master"));

                    Assert.Contains("function BuscarResultadosGraficoTortaEnlazadoCuits()", resultado[0]);
                    Assert.DoesNotContain(sql.CadenaConexion("master"), resultado[0]);
                    Assert.Equal("30712345670=2,30798765430=1", resultado[1]);
                });
        }

        private static ParametrosVistaParcialLista_Filas FilasDeTabla(params WebUtilsParametro_Query_Store[] ParametrosQuery)
        {
            var filas = new ParametrosVistaParcialLista_Filas();
            filas.ParametrosLista = new ParametrosVistaParcialLista { ID = "ListaClientes", TipoObjeto = typeof(ClientePrueba) };
            filas.ParametrosLista.Enlace = new WebUtilsLista_Enlace { Tabla = "Clientes" };
            filas.ParametrosLista.Enlace.ParametrosQuery.AddRange(ParametrosQuery);
            filas.PropiedadesListaAtributo = WebUtilsListaUtils.ObtenerPropiedadesListaAtributo(new List<object> { new ClientePrueba() });
            filas.Propiedades = ObjetoUtils.ObtenerPropiedades(new ClientePrueba());
            return filas;
        }

        [Fact]
        public void LaListaBuscaElTextoGeneralEnLasColumnasDeFiltroYAgregaLosParametrosFijos()
        {
            var filas = FilasDeTabla(new WebUtilsParametro_Query_Store { Nombre = "Zona", Valor = 3 });
            var pedido = new WebUtilsListaParametrosSeleccionarStore
            {
                ID = "ListaClientes",
                BusquedaAplicada = true,
                ParametrosStoreBusqueda = new List<WebUtilsParametroStoredProcedure> { new WebUtilsParametroStoredProcedure { Nombre = "BusquedaGeneral", Valor = "O'Hara" } }
            };

            string consulta = new WebUtilsListaController().ObtenerQueryTabla(filas, pedido);

            Assert.Equal("Select *,Count(*) over () as CantidadRegistros from Clientes where ( ( Nombre like '%O''Hara%' ) )  and (Zona = 3)"
                + " order by ID desc  OFFSET (@Pagina-1)*@CantidadPorPagina ROWS FETCH NEXT @CantidadPorPagina ROWS ONLY", consulta);
        }

        [Fact]
        public void LaListaBuscaCadaCampoSegunSuTipoYExcluyeConNotLike()
        {
            var filas = FilasDeTabla(new WebUtilsParametro_Query_Store { Nombre = "Nombre", Valor = "Baja", TipoComparacionSql = TipoComparacionSqlEnum.NotLike });
            var pedido = new WebUtilsListaParametrosSeleccionarStore
            {
                ID = "ListaClientes",
                BusquedaAplicada = true,
                ParametrosStoreBusqueda = new List<WebUtilsParametroStoredProcedure>
                {
                    new WebUtilsParametroStoredProcedure { Nombre = "ID", Valor = "12" },
                    new WebUtilsParametroStoredProcedure { Nombre = "Alta", Valor = "2024-05-01" },
                    new WebUtilsParametroStoredProcedure { Nombre = "Nombre", Valor = "Ana" }
                }
            };

            string consulta = new WebUtilsListaController().ObtenerQueryTabla(filas, pedido, false);

            Assert.Equal("Select *,Count(*) over () as CantidadRegistros from Clientes where ( ( ID = 12 )  and  (  cast(Alta as date) = '2024-05-01' )  and  ( Nombre like '%Ana%' ) )"
                + "  and (Nombre not like  '%Baja%') order by ID desc ", consulta);
        }
    }
}

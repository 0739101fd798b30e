using System;
using System.Linq;
using System.Net;
using Privenex.Tests.Shared;
using Xunit;

namespace GarneRen.WebUtils.Sitio.Tests
{
    /// <summary>GarneRen.WebUtils' own test site (018, Global.asax.cs) under the IIS stand-in, with the Login API
    /// stand-in: its default route, its Web API and a WebUtils controller.</summary>
    public sealed class SitioWebUtilsTests : IClassFixture<SitioWebUtilsTests.Sitio>
    {
        public sealed class Sitio : IDisposable
        {
            public readonly LoginApiStandIn Login = LoginApiStandIn.Iniciar();
            public readonly AspNetHostStandIn Web;

            public Sitio()
            {
                Web = AspNetHostStandIn.Iniciar("018_GarneRen", null, LoginApiStandIn.ClavesUrl.ToDictionary(k => k, k => Login.Url));
            }

            public void Dispose()
            {
                Web.Dispose();
                Login.Dispose();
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
        public void WebUtilsLoginIngresaContraLaApiDeLogin()
        {
            var (estado, usuario) = sitio.Web.Post("WebUtilsLogin/Login", "Usuario=admin%40privenex.example&Password=Admin.2024&Proyecto=GarneRen.WebUtils&ValidarLogin=true");
            Assert.True(estado == HttpStatusCode.OK, usuario + sitio.Web.Salida);
            Assert.Contains("\"UserName\":\"admin@privenex.example\"", usuario);

            Assert.Equal((HttpStatusCode.OK, ""), sitio.Web.Post("WebUtilsLogin/Login", "Usuario=admin%40privenex.example&Password=otra&Proyecto=GarneRen.WebUtils"));
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using GarneRen.General;
using GarneRen.General.Entidades.Login;
using Privenex.Tests.Shared;
using Xunit;

namespace GarneRen.General.LoginApi.Tests
{
    /// <summary>The Login/DatosGenericos API stand-in with its own datos.json; 014's URL settings point at it.</summary>
    public sealed class ApiLogin : IDisposable
    {
        public readonly LoginApiStandIn Servidor = LoginApiStandIn.Iniciar();

        public ApiLogin() { Servidor.ApuntarConfiguracion(); }

        public void Dispose() { Servidor.Dispose(); }
    }

    public class LoginApiTests : IClassFixture<ApiLogin>
    {
        readonly ApiLogin api;

        public LoginApiTests(ApiLogin api) { this.api = api; }

        [Fact]
        public void Login_ConLaContraseñaDevuelveElUsuarioConLasAplicacionesDeSusRoles()
        {
            UtilidadesUsuario Usuario = LoginUtils.Login("admin@privenex.example", "Admin.2024", "GarneRen.WebUtils");

            Assert.True(Usuario != null, api.Servidor.Salida);
            Assert.Equal(1, Usuario.UserId);
            Assert.True(Usuario.TieneRol("Administrador", "Privenex.Coordinador.WebApp"));
            Assert.False(Usuario.TieneRol("Usuario", "Privenex.Coordinador.WebApp"));
            Assert.True(LoginUtils.ModuloHabilitado(Usuario, "GarneRen.WebUtils", 2));
            Assert.Equal(new[] { "20111111112", "20222222223" }, Usuario.Despachantes.Select(D => D.CUIT));
        }

        [Fact]
        public void Login_ConOtraContraseñaNoDevuelveUsuario()
        {
            Assert.Null(LoginUtils.Login("admin@privenex.example", "admin.2024", "GarneRen.WebUtils"));
            Assert.Null(LoginUtils.Login("nadie@privenex.example", "Admin.2024", "GarneRen.WebUtils"));
        }

        [Fact]
        public void CrearUsuario_QuedaConLaAplicacionDeSuRol()
        {
            // The Coordinador's Account/Create: look the user up, create it with role 45, look it up again.
            Assert.Null(LoginUtils.ObtenerUsuarioLogin("cabina7@privenex.example"));

            LoginUtils.CrearUsuario(new UtilidadesNuevoUsuario { Usuario = "cabina7@privenex.example", Password = "Cabina.7", RolAplicacionID = 45 });

            UtilidadesUsuario Creado = LoginUtils.ObtenerUsuarioLogin("cabina7@privenex.example");
            Assert.True(Creado != null, api.Servidor.Salida);
            Assert.True(Creado.TieneRol("Usuario", "Privenex.Coordinador.WebApp"));
            Assert.Equal(Creado.UserId, LoginUtils.Login("cabina7@privenex.example", "Cabina.7", "Privenex.Coordinador.WebApp").UserId);
        }

        [Fact]
        public void ServicioRensatix_ObtieneDespachantesEImportadoresExportadores()
        {
            var Despachantes = LoginUtils.ObtenerDespachantes();
            var ImportadoresExportadores = LoginUtils.ObtenerImportadoresExportadores();

            Assert.True(Despachantes != null, api.Servidor.Salida);
            Assert.Equal("LOPEZ MARIA INES", Despachantes.Single(D => D.CUIT == "20222222223").Nombre);
            Assert.Equal(3, ImportadoresExportadores.Count);
            Assert.Equal("IMPORTADORA DE PRUEBA S.R.L.", ImportadoresExportadores.Single(I => I.CUIT == "30798765430").Nombre);
        }

        [Fact]
        public void Servicio_ConProyectoSinAplicacionEjecutaSusMetodos()
        {
            // The Login API knows no application for this project, so the tick gets App null.
            var Ejecutado = new System.Threading.ManualResetEventSlim();
            GarneRen.General.Sesion.SesionUtilidades.Ambiente = GarneRen.General.Entidades.Enums.AmbienteEnum.Produccion;
            var Parametros = new GarneRen.General.Entidades.Servicio.ParametrosInicioServicio { Proyecto = "Servicio.SinAplicacion" };
            Parametros.Metodos.Add(new GarneRen.General.Entidades.Servicio.MetodoServicio { Nombre = "Prueba", Habilitado = true, MetodoEjecutar = () => Ejecutado.Set() });

            ServicioUtils.IniciarServicio(Parametros);

            Assert.True(Ejecutado.Wait(15000), api.Servidor.Salida);
        }

        /// <summary>The request line and headers that a call sends to a listener at the address it is given (it gets no answer).</summary>
        static string PedidoEnviado(Action<string> Llamada)
        {
            var Escucha = new TcpListener(IPAddress.Loopback, 0);
            Escucha.Start();
            var Pedido = Task.Run(() =>
            {
                using (var Cliente = Escucha.AcceptTcpClient())
                using (var Lector = new StreamReader(Cliente.GetStream(), Encoding.ASCII))
                {
                    string Texto = "";
                    for (string Linea = Lector.ReadLine(); !string.IsNullOrEmpty(Linea); Linea = Lector.ReadLine()) Texto += Linea + "\n";
                    return Texto;
                }
            });
            Llamada("127.0.0.1:" + ((IPEndPoint)Escucha.LocalEndpoint).Port);
            Escucha.Stop();
            return Pedido.Result;
        }

        /// <summary>The Basic credentials (user:password) that a call to the Login API sends.</summary>
        static string CredencialesEnviadas(Action Llamada)
        {
            string Pedido = PedidoEnviado(Direccion => { Configuracion.Poner("UrlApiLogin", "http://" + Direccion + "/"); Llamada(); });
            return Encoding.UTF8.GetString(Convert.FromBase64String(Pedido.Split(new[] { "Authorization: Basic " }, StringSplitOptions.None)[1].Split('\n')[0]));
        }

        [Fact]
        public void ModificarUsuarioPersonaFisicaYPrueba_SeAutenticanConLasCuentasConfiguradas()
        {
            Configuracion.Poner("UsuarioApiLoginPersonaFisica", "altas.personas");
            Configuracion.Poner("UsuarioApiLoginPrueba", "prueba.login");
            try
            {
                Assert.StartsWith("altas.personas:", CredencialesEnviadas(() => LoginUtils.ModificarUsuarioPersonaFisica(new UtilidadesNuevoUsuarioPersonaFisica())));
                Assert.StartsWith("prueba.login:", CredencialesEnviadas(() => LoginUtils.Prueba()));
            }
            finally
            {
                api.Servidor.ApuntarConfiguracion();
            }
        }

        [Fact]
        public void LoginOAUTH_EnviaLasCredencialesCifradas()
        {
            try
            {
                string Pedido = PedidoEnviado(Direccion => { GarneRen.General.Sesion.SesionUtilidades.Proxy = new GarneRen.General.Entidades.Web.Proxy { Direccion = "http://" + Direccion }; LoginUtils.LoginOAUTH("ana", "Clave.2024"); });
                Assert.StartsWith("CONNECT api.oauth-mock.example:443 ", Pedido);
            }
            finally
            {
                GarneRen.General.Sesion.SesionUtilidades.Proxy = null;
            }
        }

        [Fact]
        public void DatosGenericos_AduanasFiltradasPorTermino()
        {
            Assert.Equal(3, DatosGenericosUtils.ObtenerAduanas().Count);
            Assert.Equal("073", DatosGenericosUtils.ObtenerAduanas(" eze ").Single().Codigo);
            Assert.Equal(new[] { "IC04", "IT04" }, DatosGenericosUtils.ObtenerSubregimenes("IMPORTACION").Select(S => S.Codigo));
        }
    }
}

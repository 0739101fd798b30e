using MongoDB.Bson;
using MongoDB.Driver;
using Privenex.Zaltano4.DA;
using Privenex.Tests.Shared;
using Privenex.Zaltano4.Entidades;
using Privenex.Zaltano4.Forms;
using Privenex.Zaltano4.ResultadoApi;
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace Privenex.Zaltano4.Tests
{
    /// <summary>
    /// El camino de inicio (LoginForm, SeleccionarEmpresaForm, UpdateForm, MainForm) y las pantallas de la carpeta
    /// (CaratulaForm, ListadoSubitemsControl con SubitemForm) contra los stand-ins de MongoDB y de la API de Zaltano, con
    /// los formularios en su propio hilo de interfaz.
    /// </summary>
    public sealed class PantallasTests : IDisposable
    {
        private readonly Privenex.Tests.Shared.ZaltanoApiStandIn api = Privenex.Tests.Shared.ZaltanoApiStandIn.Iniciar();
        private readonly Type programa = typeof(MainForm).Assembly.GetType("Privenex.Zaltano4.Program");
        private readonly Form host;

        public PantallasTests()
        {
            Configuracion.Poner("UrlBaseMongo", api.UrlBase);
            programa.GetProperty("Logger").SetValue(null, new LoggerConfiguration().CreateLogger());
            programa.GetProperty("UsuarioActual").SetValue(null, null);
            programa.GetField("mongoDA", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            host = HiloUi.Host;
        }

        private T Ui<T>(Func<T> f) => (T)host.Invoke(f);

        private void Ui(Action a) => host.Invoke(a);

        private T Esperar<T>(Func<T> buscar, string que) where T : class
        {
            var limite = DateTime.Now.AddSeconds(60);
            while (DateTime.Now < limite)
            {
                if (Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" || f is ControlesPersonalisados.MessageBoxConTextbox)) is Form aviso)
                    throw new InvalidOperationException("Mensaje inesperado: " + Ui(() => Textos(aviso)));
                if (Ui(buscar) is T t) return t;
                Thread.Sleep(200);
            }
            throw new TimeoutException("No apareció " + que + "\n" + Ui(() => string.Join("; ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " " + f.Visible + " " + f.Enabled + " " + Textos(f)))) + "\n" + api.Salida);
        }

        private static string Textos(Control c) => c.Text + " " + string.Join(" ", c.Controls.Cast<Control>().Select(Textos));

        /// <summary>La ventana abierta del tipo dado, ya cargada (visible, habilitada y sin diálogo de progreso).</summary>
        private Form Ventana(string tipo) => Esperar(() => Application.OpenForms.Cast<Form>().Any(f => f is ControlesPersonalisados.ProgressDialog) ? null
            : Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == tipo && f.Visible && f.Enabled), tipo);

        private Control Buscar(Control padre, string nombre) => Ui(() => padre.Controls.Find(nombre, true).Single());

        private void Terminar(Task tarea, string que) => Esperar(() => tarea.IsCompleted ? "" : null, que);

        private void Clic(Control padre, string boton) => host.BeginInvoke(new Action(((Button)Buscar(padre, boton)).PerformClick));

        /// <summary>Sesión de prueba/prueba en la empresa dada, como la deja el inicio; el MongoDA del programa.</summary>
        private MongoDA Ingresar(string empresa)
        {
            var (ok, error, usuario) = Task.Run(() => Usuario.Login("prueba", "prueba", false, new SerilogLogger(new LoggerConfiguration().CreateLogger()), new Cancelacion())).Result;
            Assert.True(ok, error + api.Salida);
            usuario.EmpresaActual = empresa;
            programa.GetProperty("UsuarioActual").SetValue(null, usuario);
            return (MongoDA)programa.GetMethod("GetMongoDA").Invoke(null, null);
        }

        /// <summary>La ventana principal con la carpeta nueva abierta en el armado del despacho.</summary>
        private (MainForm principal, Control pantalla) AbrirCarpetaNueva(MongoDA da, string carpeta)
        {
            var principal = Ui(() => { var m = new MainForm(); m.Show(); return m; });
            var abierta = Ui(() => principal.AbrirCarpeta(carpeta, true));
            Terminar(abierta, "la carpeta " + carpeta);
            Assert.True(abierta.Result, api.Salida);
            var pantalla = Buscar(principal, "pantallaPrincipal");
            Esperar(() => pantalla.Enabled && pantalla.Visible ? "" : null, "el armado del despacho");
            return (principal, pantalla);
        }

        /// <summary>Fija la caché de datos genéricos del cliente (null: se vuelve a pedir al servidor).</summary>
        private static void Cache<T>(List<T> datos) => typeof(MongoDA).GetNestedType("CacheDatosGenericos`1", BindingFlags.NonPublic).MakeGenericType(typeof(T))
            .GetField("Datos", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, datos);

        [Fact]
        public void Inicio_de_sesion_y_eleccion_de_empresa_llevan_a_la_ventana_principal()
        {
            Ui(() => new CustomApplicationContext().MainForm.Show());
            var login = Ventana("LoginForm");
            Ui(() => { Buscar(login, "txtUsuario").Text = "prueba"; Buscar(login, "txtPassword").Text = "prueba"; });
            Clic(login, "btnIngresar");

            var seleccion = Ventana("SeleccionarEmpresaForm");
            var empresas = (ListBox)Buscar(seleccion, "listEmpresas");
            Esperar(() => empresas.Items.Count == 2 ? "" : null, "las dos empresas de prueba");
            Ui(() => empresas.SelectedItem = empresas.Items.Cast<Empresa>().Single(e => e.CUIT == "30798765430"));
            Clic(seleccion, "btnAceptar");

            var principal = Ventana("MainForm");
            Assert.StartsWith("Zaltano v4.0.0.0 (", Ui(() => principal.Text));
            Assert.Equal("30798765430", ((Usuario)programa.GetProperty("UsuarioActual").GetValue(null)).EmpresaActual);
        }

        [Fact]
        public void Inicio_de_sesion_con_clave_incorrecta_muestra_el_mensaje_y_no_ingresa()
        {
            Ui(() => new LoginForm().Show());
            var login = Ventana("LoginForm");
            Ui(() => { Buscar(login, "txtUsuario").Text = "prueba"; Buscar(login, "txtPassword").Text = "otra"; });
            Clic(login, "btnIngresar");

            var error = Buscar(login, "lblError");
            Assert.Equal("Usuario o contraseña incorrectos.", Esperar(() => error.Text == "" ? null : error.Text, "el error de ingreso"));
            Assert.Null(programa.GetProperty("UsuarioActual").GetValue(null));
            Assert.True(Ui(() => login.Visible && login.Enabled));
        }

        [Fact]
        public void Carpeta_nueva_se_edita_en_la_caratula_y_se_guarda()
        {
            // Subrégimen vigente con sus campos: CaratulaForm lo valida y Guardar lee sus campos.
            new MongoClient(api.CadenaMongo).GetDatabase("Zaltano").GetCollection<BsonDocument>("Subregimen")
                .InsertOne(new BsonDocument { { "Codigo", "IC04" }, { "Descripcion", "Importación a consumo" }, { "FechaVencimiento", new DateTime(2100, 1, 1) } });
            Cache<Subregimen>(null);
            // Los campos del subrégimen van directo a la caché del cliente: sin flete, con seguro.
            Cache(new List<CamposSubregimen> { new CamposSubregimen { Subregimen = "IC04", Campos = new Dictionary<string, bool> { ["txtDepAlmacenamiento"] = true, ["txtMontoFlete"] = true } } });
            var da = Ingresar("30712345670");
            const string carpeta = "24001IC04000200A";
            var (_, pantalla) = AbrirCarpetaNueva(da, carpeta);
            Assert.True(Task.Run(() => da.UpdateCaratula(new ModeloUpdateCaratula { Carpeta = carpeta, CodigoSubregimen = "IC04" })).Result.exito);

            Clic(pantalla, "btnCaratula");
            var caratula = Ventana("CaratulaForm");
            Esperar(() => Buscar(caratula, "lblSubregimen").Text == "" ? null : "", "la carátula cargada");
            Assert.Equal("Importación a consumo", Ui(() => Buscar(caratula, "lblSubregimen").Text));
            Ui(() =>
            {
                Buscar(caratula, "txtMonedaFob").Text = "DOL";
                Buscar(caratula, "txtPaseFob").Text = 2m.ToString(CultureInfo.CurrentCulture);
                Buscar(caratula, "txtMontoFob").Text = 1500.5m.ToString(CultureInfo.CurrentCulture);
                Buscar(caratula, "txtMonedaSeguro").Text = "DOL";
                Buscar(caratula, "txtMontoSeguro").Text = "15";
            });
            // El monto en dólares sigue al monto y al tipo de pase.
            Assert.Equal(3001m.ToString("00.00"), Ui(() => Buscar(caratula, "txtDolaresFob").Text));

            Ui(() => typeof(CaratulaForm).GetMethod("Guardar", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(caratula, null));
            Esperar(() => caratula.Visible ? null : "", "el cierre de la carátula guardada");
            var guardada = Task.Run(() => da.SelectCaratula(carpeta)).Result;
            Assert.Equal(("IC04", 1500.5m, "DOL", 2m), (guardada.CodigoSubregimen, guardada.TotalFob, guardada.CodigoDivisaFob, guardada.TipoCambioFob));
            Assert.Equal((15m, "DOL"), (guardada.Seguro, guardada.CodigoDivisaSeguro));
        }

        [Fact]
        public void Subitems_cargados_se_listan_y_se_filtran_por_kilos()
        {
            var da = Ingresar("30712345670");
            const string carpeta = "24001IC04000300B";
            var (principal, pantalla) = AbrirCarpetaNueva(da, carpeta);
            Clic(pantalla, "btnCargaSubitems");
            var listado = Buscar(principal, "listadoSubitems");
            var subitemForm = (SubitemForm)Buscar(listado, "subitemForm1");
            var grilla = (DevExpress.XtraGrid.GridControl)Buscar(listado, "gridControl1");
            Func<string[]> articulos = () => (Ui(() => grilla.DataSource) as BindingList<ResultadoBusquedaSubitem>)?.Select(s => s.IdArticulo).ToArray();
            var titulo = Buscar(subitemForm, "lblTitulo");
            Esperar(() => articulos() != null && titulo.Text == "Subitem nuevo" ? "" : null, "el listado de subitems");

            foreach (var (articulo, descripcion, kg) in new[] { ("T-1", "Tornillo de acero", 2.5m), ("A-7", "Arandela de bronce", 0m) })
            {
                Ui(() =>
                {
                    Buscar(subitemForm, "txtArticulo").Text = articulo;
                    Buscar(subitemForm, "txtDescripcion").Text = descripcion;
                    Buscar(subitemForm, "txtUnidad").Text = "07";
                    Buscar(subitemForm, "txtCantidad").Text = "10";
                    Buscar(subitemForm, "txtPrecioUnitario").Text = 1.5m.ToString(CultureInfo.CurrentCulture);
                    Buscar(subitemForm, "txtKgNeto").Text = kg.ToString(CultureInfo.CurrentCulture);
                });
                Terminar(Ui(() => subitemForm.GuardarSubitem(false)), "el subitem " + articulo);
                Esperar(() => articulos().Contains(articulo) && titulo.Text == "Subitem nuevo" ? "" : null, "el subitem " + articulo + " en el listado");
            }
            Assert.Equal("2", Ui(() => Buscar(listado, "lblCantidadSubitems").Text));
            Assert.Equal(15m, Task.Run(() => da.BusquedaSubitemsDeCaratula(carpeta, TipoBusquedaSubitems.Todos, null)).Result.First().TotalFob);

            var conKilos = (DevExpress.XtraBars.BarButtonItem)typeof(ListadoSubitemsControl).GetField("bsiFiltroConKilos", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(listado);
            Ui(conKilos.PerformClick);
            Esperar(() => articulos().Length == 1 ? "" : null, "el filtro con kilos");
            Assert.Equal("T-1", articulos().Single());
        }

        public void Dispose()
        {
            Ui(() => { foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f != host).ToList()) f.Dispose(); });
            api.Dispose();
        }
    }
}

using Privenex.Zaltano4.DA;
using Privenex.Tests.Shared;
using Privenex.Zaltano4.Entidades;
using Privenex.Zaltano4.Forms;
using Privenex.Zaltano4.ResultadoApi;
using Serilog;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

// Las pruebas fijan el usuario del programa (Program.UsuarioActual) y la configuración del proceso: corren de a una.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Privenex.Zaltano4.Tests
{
    /// <summary>
    /// Diálogos del catálogo contra los stand-ins de MongoDB y de la API de Zaltano, con la sesión ya iniciada (prueba/prueba)
    /// y los formularios en el hilo de interfaz compartido (HiloUi).
    /// </summary>
    public sealed class DialogosTests : IDisposable
    {
        private readonly Privenex.Tests.Shared.ZaltanoApiStandIn api = Privenex.Tests.Shared.ZaltanoApiStandIn.Iniciar();
        private readonly Form host = HiloUi.Host;
        private readonly MongoDA da;

        public DialogosTests()
        {
            Configuracion.Poner("UrlBaseMongo", api.UrlBase);
            var logger = new LoggerConfiguration().CreateLogger();
            var (ok, error, usuario) = Task.Run(() => Usuario.Login("prueba", "prueba", false, new SerilogLogger(logger), new Cancelacion())).Result;
            Assert.True(ok, error + api.Salida);
            usuario.EmpresaActual = "30712345670";
            var programa = typeof(ArticuloForm).Assembly.GetType("Privenex.Zaltano4.Program");
            programa.GetProperty("Logger").SetValue(null, logger);
            programa.GetProperty("UsuarioActual").SetValue(null, usuario);
            programa.GetField("mongoDA", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            da = (MongoDA)programa.GetMethod("GetMongoDA").Invoke(null, null);
        }

        private object Invoke(Func<object> f) => host.Invoke(f);

        private void Ui(Action a) => host.Invoke(a);

        private T Esperar<T>(Func<T> buscar, string que) where T : class
        {
            var limite = DateTime.Now.AddSeconds(60);
            while (DateTime.Now < limite)
            {
                if (Invoke(buscar) is T t) return t;
                Thread.Sleep(200);
            }
            var abiertos = (string)Invoke(() => string.Join("; ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ": " + f.Text + " " + string.Join("|", f.Controls.Cast<Control>().Select(c => c.Text)))));
            throw new TimeoutException("No apareció " + que + "\n" + abiertos + "\n" + api.Salida);
        }

        /// <summary>El diálogo abierto del tipo dado, ya cargado (sin diálogo de progreso).</summary>
        private Form Dialogo(string tipo) => Esperar(() => Application.OpenForms.Cast<Form>().Any(f => f is ControlesPersonalisados.ProgressDialog) ? null
            : Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == tipo && f.Visible && f.Enabled), tipo);

        private static Control Control(Control padre, string nombre) => padre.Controls.Find(nombre, true).Single();

        [Fact]
        public void ArticuloForm_no_guarda_sin_descripcion_y_guarda_el_articulo_con_lo_ingresado()
        {
            (DialogResult, ArticuloCatalogo)? resultado = null;
            host.BeginInvoke(new Action(() => resultado = ArticuloForm.MostrarCrear("CAT1")));
            var form = (FormularioCampos)Dialogo("ArticuloForm");
            Ui(() =>
            {
                Control(form, "CodigoArticulo").Text = "A-100";
                Control(form, "Ncm").Text = "8413.70.10.000A";
                Control(form, "PrecioUnitario").Text = 12.5m.ToString(CultureInfo.CurrentCulture);
                Control(form, "KgNetoUnitario").Text = 0.75m.ToString(CultureInfo.CurrentCulture);
                ((CheckBox)Control(form, "CertificadoOrigen")).Checked = true;
            });

            host.BeginInvoke(new Action(form.BotonAceptar.PerformClick));
            var aviso = Dialogo("MessageBoxForm");
            Ui(aviso.Close);
            Assert.Null(resultado);
            Assert.Null(Task.Run(() => da.SelectArticulo("CAT1", "A-100")).Result);

            Ui(() => Control(form, "Descripcion").Text = "Bomba centrifuga");
            host.BeginInvoke(new Action(form.BotonAceptar.PerformClick));
            Esperar(() => resultado?.ToString(), "el artículo guardado");
            Assert.Equal(DialogResult.OK, resultado.Value.Item1);
            var guardado = Task.Run(() => da.SelectArticulo("CAT1", "A-100")).Result.Articulo;
            Assert.Equal(("Bomba centrifuga", "8413.70.10.000A", 12.5m, 0.75m, (bool?)true, 1),
                (guardado.Descripcion, guardado.Ncm, guardado.PrecioUnitario, guardado.KgNetoUnitario, guardado.CertificadoOrigen, guardado.CreadoPor));
            Assert.Equal(("A-100", "prueba"), (resultado.Value.Item2.CodigoArticulo, resultado.Value.Item2.NombreCreadoPor));
        }

        [Fact]
        public void ArticulosCatalogoForm_busca_los_articulos_del_catalogo_por_descripcion()
        {
            Assert.True(Task.Run(() => da.ObtenerLock(TipoLock.Catalogo, "CAT1")).Result);
            foreach (var (codigo, descripcion) in new[] { ("A-1", "Tornillo"), ("A-2", "Tuerca hexagonal") })
                Assert.True(Task.Run(() => da.InsertArticulo(new ArticuloCatalogo { CodigoCatalogo = "CAT1", CodigoArticulo = codigo, Descripcion = descripcion, Ncm = "7318.16.00.000B" })).Result.Item1);

            host.BeginInvoke(new Action(() => ArticulosCatalogoForm.Mostrar("CAT1")));
            var form = Dialogo("ArticulosCatalogoForm");
            var grilla = (DevExpress.XtraGrid.GridControl)Invoke(() => Control(form, "gridControl1"));
            Func<string[]> codigos = () => ((BindingList<ResultadoBusquedaArticuloCatalogo>)Invoke(() => grilla.DataSource))?.Select(a => a.CodigoArticulo).ToArray();
            Esperar(() => codigos()?.Length == 2 ? "" : null, "los artículos del catálogo");

            Ui(() => Control(form, "txtDescripcion").Text = "hexag");
            host.BeginInvoke(new Action(((Button)Invoke(() => Control(form, "btnBuscar"))).PerformClick));
            Esperar(() => codigos()?.Length == 1 ? "" : null, "el resultado de la búsqueda");
            Assert.Equal(new[] { "A-2" }, codigos());
            Ui(form.Close);
        }

        [Fact]
        public void ImportadorForm_al_modificar_conserva_la_reduccion_de_IVA_temporal_guardada()
        {
            // Reducción principal 0 con una temporal y su vencimiento, como ImportadorForm deja guardar.
            var vence = DateTime.Today.AddYears(1);
            ImportadorMongo guardado = null;
            host.BeginInvoke(new Action(() => guardado = ImportadorForm.MostrarModificar(new ImportadorMongo { CUIT = "30999999995", Nombre = "ACME SA",
                IvaInscriptoRensatix = "S", PorcentajeReduccionIva = 0, PorcentajeReduccionIvaTemporal = 5, FechaVencimientoReduccionIva = vence }).Importador));
            var form = Dialogo("ImportadorForm");
            host.BeginInvoke(new Action(((Button)Invoke(() => Control(form, "btnGuardar"))).PerformClick));
            Esperar(() => guardado, "el importador guardado");
            Assert.Equal(((decimal?)0, (decimal?)5, (DateTime?)vence), (guardado.PorcentajeReduccionIva, guardado.PorcentajeReduccionIvaTemporal, guardado.FechaVencimientoReduccionIva));
        }

        public void Dispose() => api.Dispose();
    }
}

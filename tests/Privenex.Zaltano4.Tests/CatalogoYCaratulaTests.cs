using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Privenex.ControlesPersonalisados;
using Privenex.Tests;
using Privenex.Tests.Shared;
using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using Privenex.Zaltano4.Forms;
using Privenex.Zaltano4.ResultadoApi;
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace Privenex.Zaltano4.Tests
{
    /// <summary>
    /// Catálogos (carga masiva desde la ventana principal, mover artículos, exportar a Excel, información complementaria
    /// del artículo) y carátula (tipo de operación de la carpeta nueva, tipos de cambio de AFIP) contra los stand-ins, con
    /// la sesión de prueba/prueba y los formularios en el hilo de interfaz compartido (HiloUi).
    /// </summary>
    public sealed class CatalogoYCaratulaTests : IDisposable
    {
        private readonly Privenex.Tests.Shared.ZaltanoApiStandIn api = Privenex.Tests.Shared.ZaltanoApiStandIn.Iniciar();
        private readonly Type programa = typeof(MainForm).Assembly.GetType("Privenex.Zaltano4.Program");
        private readonly Form host = HiloUi.Host;
        // Los archivos van a la carpeta temporal misma, que los diálogos de archivo abren (ElegirArchivo).
        private readonly string prefijo = Path.Combine(Path.GetTempPath(), "CatalogoYCaratulaTests-" + Guid.NewGuid().ToString("N") + "-");
        private readonly MongoDA da;

        public CatalogoYCaratulaTests()
        {
            Configuracion.Poner("UrlBaseMongo", api.UrlBase);
            var logger = new LoggerConfiguration().CreateLogger();
            var (ok, error, usuario) = Task.Run(() => Usuario.Login("prueba", "prueba", false, new SerilogLogger(logger), new Cancelacion())).Result;
            Assert.True(ok, error + api.Salida);
            usuario.EmpresaActual = "30712345670";
            programa.GetProperty("Logger").SetValue(null, logger);
            programa.GetProperty("UsuarioActual").SetValue(null, usuario);
            programa.GetField("mongoDA", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            da = (MongoDA)programa.GetMethod("GetMongoDA").Invoke(null, null);
        }

        private T Ui<T>(Func<T> f) => (T)host.Invoke(f);

        private void Ui(Action a) => host.Invoke(a);

        private T Esperar<T>(Func<T> buscar, string que) where T : class
        {
            var limite = DateTime.Now.AddSeconds(60);
            while (DateTime.Now < limite)
            {
                if (Ui(buscar) is T t) return t;
                Thread.Sleep(200);
            }
            throw new TimeoutException("No apareció " + que + "\n" + Ui(() => string.Join("; ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " " + f.Visible + " " + Textos(f)))) + "\n" + api.Salida);
        }

        private static string Textos(Control c) => c.Text + " " + string.Join(" ", c.Controls.Cast<Control>().Select(Textos));

        private static IEnumerable<Control> Todos(Control c) => c.Controls.Cast<Control>().SelectMany(h => new[] { h }.Concat(Todos(h)));

        /// <summary>La ventana abierta del tipo dado, ya cargada (visible, habilitada y sin diálogo de progreso).</summary>
        private Form Ventana(string tipo) => Esperar(() => Application.OpenForms.Cast<Form>().Any(f => f is ProgressDialog) ? null
            : Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == tipo && f.Visible && f.Enabled), tipo);

        /// <summary>Un diálogo que el programa abre mientras muestra su diálogo de progreso.</summary>
        private Form Dialogo(string tipo) => Esperar(() => Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == tipo && f.Visible && f.Enabled), tipo);

        private Control Buscar(Control padre, string nombre) => Ui(() => padre.Controls.Find(nombre, true).Single());

        private void Clic(Control padre, string boton) => host.BeginInvoke(new Action(((Button)Buscar(padre, boton)).PerformClick));

        private void ClicTexto(Control padre, string texto) => host.BeginInvoke(new Action(Ui(() => Todos(padre).OfType<Button>().First(b => b.Text == texto)).PerformClick));

        private void ClicItem(Form formulario, string item) => host.BeginInvoke(new Action(((DevExpress.XtraBars.BarButtonItem)formulario.GetType()
            .GetField(item, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(formulario)).PerformClick));

        /// <summary>
        /// Abre el diálogo de archivo del formulario (el de Mono) con el botón o ítem dado, escribe la ruta y acepta. El
        /// diálogo abre la carpeta temporal: sin carpeta inicial Mono abre la última que recuerda (~/.mono/mwf_config,
        /// común a todos los programas) y, si ya no existe, muestra un aviso dentro del diálogo.
        /// </summary>
        private void ElegirArchivo(Form form, string dialogo, Action abrir, string ruta)
        {
            Ui(() => ((FileDialog)(form.GetType().GetField(dialogo, BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form)
                ?? form.GetType().GetProperty(dialogo).GetValue(form))).InitialDirectory = Path.GetDirectoryName(ruta));
            abrir();
            var dialogoMono = Esperar(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible), "el diálogo de archivo");
            Ui(() =>
            {
                Todos(dialogoMono).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = ruta;
                ((Button)dialogoMono.AcceptButton).PerformClick();
            });
        }

        /// <summary>
        /// Espera el libro exportado; después el programa lo abre con el programa del sistema, y donde no lo hay avisa que
        /// no pudo (ese aviso se cierra).
        /// </summary>
        private IWorkbook Exportado(string ruta)
        {
            Esperar(() => File.Exists(ruta) && !Application.OpenForms.Cast<Form>().Any(f => f is ProgressDialog) ? "" : null, ruta);
            for (var limite = DateTime.Now.AddSeconds(3); DateTime.Now < limite; Thread.Sleep(200))
                if (Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" || f is MessageBoxConTextbox)) is Form aviso)
                {
                    Ui(aviso.Close);
                    break;
                }
            using (var entrada = File.OpenRead(ruta)) return WorkbookFactory.Create(entrada);
        }

        private static string Celda(IRow fila, int i) => fila.GetCell(i)?.ToString() ?? "";

        private string[] Codigos(DevExpress.XtraGrid.GridControl grilla) =>
            Ui(() => (grilla.DataSource as BindingList<ResultadoBusquedaArticuloCatalogo>)?.Select(a => a.CodigoArticulo).OrderBy(c => c).ToArray());

        private void Catalogo(string codigo, params (string codigo, string descripcion, string ncm)[] articulos)
        {
            Assert.True(Task.Run(() => da.InsertCatalogo(new Catalogo { Codigo = codigo, Descripcion = "Catálogo " + codigo })).Result.Item1);
            Assert.True(Task.Run(() => da.ObtenerLock(TipoLock.Catalogo, codigo)).Result);
            foreach (var a in articulos)
                Assert.True(Task.Run(() => da.InsertArticulo(new ArticuloCatalogo { CodigoCatalogo = codigo, CodigoArticulo = a.codigo, Descripcion = a.descripcion, Ncm = a.ncm })).Result.Item1);
        }

        [Fact]
        public void Carga_masiva_de_la_ventana_principal_crea_el_catalogo_y_guarda_los_articulos_del_Excel()
        {
            var planilla = prefijo + "articulos.xlsx";
            var libro = new XSSFWorkbook();
            var hoja = libro.CreateSheet("Articulos");
            var filas = new[] { new object[] { "Codigo", "Descripcion", "NCM", "Pais", "Precio", "Kg" },
                new object[] { "T-100", "Tornillo hexagonal", "7318.15.00.000A", "CHINA", 1.25, 0.02 },
                new object[] { "T-200", "Tuerca de bronce", "7318.16.00.000B", "china", 0.4, 0.01 },
                new object[] { "A-300", "Arandela plana", null, null, 0.05, 0.005 } };
            for (int i = 0; i < filas.Length; i++)
            {
                var fila = hoja.CreateRow(i);
                for (int j = 0; j < filas[i].Length; j++)
                    if (filas[i][j] is double d) fila.CreateCell(j).SetCellValue(d);
                    else if (filas[i][j] is string s) fila.CreateCell(j).SetCellValue(s);
            }
            using (var salida = File.Create(planilla)) libro.Write(salida);

            var principal = Ui(() => { var m = new MainForm(); m.Show(); return m; });
            host.BeginInvoke(new Action(Ui(() => principal.Controls.OfType<ToolStrip>().Single().Items["btnCargaMasiva"]).PerformClick));
            var carga = Ventana("FormCargarExcelCargaMasiva");
            Clic(carga, "btnNuevoCatalogo");
            var nuevo = (FormularioCampos)Ventana("CatalogoForm");
            Ui(() => { Buscar(nuevo, "Codigo").Text = "CAT9"; Buscar(nuevo, "Descripcion").Text = "Catálogo de la planilla"; });
            host.BeginInvoke(new Action(nuevo.BotonAceptar.PerformClick));
            var combo = (ComboBox)Buscar(carga, "cboCatalogo");
            Esperar(() => combo.SelectedValue as string, "el catálogo nuevo elegido");

            ElegirArchivo(carga, "openFileDialog1", () => Clic(carga, "btnArchivoExcel"), planilla);
            var grilla = (DataGridView)Buscar(carga, "grillaExcel");
            Esperar(() => grilla.Rows.Count == 5 ? "" : null, "la planilla en la grilla");
            // Bajo Mono la celda de la fila de campos guarda el texto elegido en la lista.
            Ui(() =>
            {
                var campos = new[] { CamposSeleccionCargaMasiva.CodigoArticulo, CamposSeleccionCargaMasiva.Descripcion, CamposSeleccionCargaMasiva.NCM,
                    CamposSeleccionCargaMasiva.PaisOrigen, CamposSeleccionCargaMasiva.PrecioUnitario, CamposSeleccionCargaMasiva.KiloUnitario };
                for (int i = 0; i < campos.Length; i++)
                {
                    var celda = (DataGridViewComboBoxCell)grilla.Rows[0].Cells[i];
                    celda.Value = ((IList<KeyValuePair<Enum, string>>)celda.DataSource).First(c => c.Key.Equals(campos[i])).Value;
                }
            });
            // Sin una primera fila numérica avisa y el diálogo sigue abierto.
            var primeraFila = Buscar(carga, "txtPrimeraFila");
            var valorPrimeraFila = Ui(() => primeraFila.Text);
            Ui(() => primeraFila.Text = "");
            Clic(carga, "btnCargarDatos");
            Ui(Dialogo("MessageBoxForm").Close);
            Assert.True(Ui(() => carga.Visible));
            Ui(() => primeraFila.Text = valorPrimeraFila);
            Clic(carga, "btnCargarDatos");

            // Un código que no es numérico deja el pedido abierto con su mensaje; uno válido sigue la carga.
            var pais = (InputBox)Dialogo("IngresoPaisExcel");
            Ui(() => pais.TextBox.Text = "AB");
            host.BeginInvoke(new Action(pais.BotonOk.PerformClick));
            var errores = (ErrorProvider)typeof(IngresoCodigoExcel).GetField("errorProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pais);
            Assert.Equal(("El código debe ser numérico", true), Ui(() => (errores.GetError(pais.TextBox), pais.Visible)));
            Ui(() => pais.TextBox.Text = "310");
            host.BeginInvoke(new Action(pais.BotonOk.PerformClick));
            ClicTexto(Ventana("VistaPreviaCargaMasivaForm"), "Guardar");

            var catalogo = Ventana("ArticulosCatalogoForm");
            var articulos = (DevExpress.XtraGrid.GridControl)Buscar(catalogo, "gridControl1");
            Esperar(() => Codigos(articulos)?.Length == 3 ? "" : null, "los artículos cargados en el catálogo");
            Assert.Equal(new[] { "A-300", "T-100", "T-200" }, Codigos(articulos));
            var tornillo = Task.Run(() => da.SelectArticulo("CAT9", "T-100")).Result.Articulo;
            Assert.Equal(("Tornillo hexagonal", "7318.15.00.000A", 1.25m, "310", 0.02m), (tornillo.Descripcion, tornillo.Ncm, tornillo.PrecioUnitario, tornillo.CodigoPaisOrigen, tornillo.KgNetoUnitario));
            Assert.Equal("310", Task.Run(() => da.SelectArticulo("CAT9", "T-200")).Result.Articulo.CodigoPaisOrigen);
        }

        /// <summary>El clic del usuario en la casilla de la fila del artículo.</summary>
        private void Marcar(DataGridView grilla, string codigo) => Ui(() => typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grilla,
            new object[] { new DataGridViewCellEventArgs(0, grilla.Rows.Cast<DataGridViewRow>().Single(f => f.Cells.Cast<DataGridViewCell>().Any(c => c.Value as string == codigo)).Index) }));

        [Fact]
        public void Mover_a_catalogo_despues_de_eliminar_pasa_el_articulo_marcado_al_catalogo_elegido()
        {
            Catalogo("CAT1", ("A-0", "Arandela", null), ("A-1", "Tornillo", "7318.15.00.000A"), ("A-2", "Tuerca", "7318.16.00.000B"));
            Catalogo("CAT2");

            host.BeginInvoke(new Action(() => ArticulosCatalogoForm.Mostrar("CAT1")));
            var form = Ventana("ArticulosCatalogoForm");
            var grilla = (DevExpress.XtraGrid.GridControl)Buscar(form, "gridControl1");
            Esperar(() => Codigos(grilla)?.Length == 3 ? "" : null, "los artículos del catálogo");
            // Suprimir el marcado: después las casillas muestran la selección, vacía, y el clic marca el que le seguía.
            Marcar(grilla, "A-0");
            host.BeginInvoke(new Action(() => typeof(Form).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new Message(), Keys.Delete })));
            var confirmacion = Dialogo("MessageBoxForm");
            Ui(() => confirmacion.DialogResult = DialogResult.Yes);
            Esperar(() => Codigos(grilla)?.Length == 2 ? "" : null, "el catálogo sin el artículo eliminado");
            Marcar(grilla, "A-1");
            ClicItem(form, "bbiMoverArticulosACatalogo");

            var lista = (ListboxCatalogos)Ventana("ListboxCatalogos");
            Ui(() =>
            {
                var fila = lista.DataGridView.Rows.Cast<DataGridViewRow>().Single(f => ((Catalogo)f.DataBoundItem).Codigo == "CAT2");
                lista.DataGridView.CurrentCell = fila.Cells[0];
                fila.Selected = true;
            });
            ClicTexto(lista, "Aceptar");

            Esperar(() => Codigos(grilla)?.Length == 1 ? "" : null, "el catálogo sin el artículo movido");
            Assert.Equal(new[] { "A-2" }, Codigos(grilla));
            Assert.Null(Task.Run(() => da.SelectArticulo("CAT1", "A-0")).Result);
            Assert.Equal("Tornillo", Task.Run(() => da.SelectArticulo("CAT2", "A-1")).Result?.Articulo.Descripcion);
            Assert.Null(Task.Run(() => da.SelectArticulo("CAT1", "A-1")).Result);
        }

        [Fact]
        public void Exportar_a_Excel_el_catalogo_y_su_reporte_deja_vacias_las_celdas_sin_valor()
        {
            // Sin posición ni país: los formatos de país y anexo no reciben el valor nulo; el peso unitario llega al reporte.
            Catalogo("CAT1");
            Assert.True(Task.Run(() => da.InsertArticulo(new ArticuloCatalogo { CodigoCatalogo = "CAT1", CodigoArticulo = "A-1", Descripcion = "Tornillo", KgNetoUnitario = 0.5m })).Result.Item1);
            host.BeginInvoke(new Action(() => ArticulosCatalogoForm.Mostrar("CAT1")));
            var form = Ventana("ArticulosCatalogoForm");
            Esperar(() => Codigos((DevExpress.XtraGrid.GridControl)Buscar(form, "gridControl1"))?.Length == 1 ? "" : null, "el artículo del catálogo");

            var archivo = prefijo + "catalogo.xlsx";
            ElegirArchivo(form, "saveFileDialog1", () => ClicItem(form, "bbiExportarExcel"), archivo);
            var hoja = Exportado(archivo).GetSheetAt(0);
            Assert.Equal(("Articulo", "Pais Origen"), (Celda(hoja.GetRow(0), 1), Celda(hoja.GetRow(0), 9)));
            Assert.Equal(("CAT1", "A-1", "Tornillo", "", ""), (Celda(hoja.GetRow(1), 0), Celda(hoja.GetRow(1), 1), Celda(hoja.GetRow(1), 2), Celda(hoja.GetRow(1), 4), Celda(hoja.GetRow(1), 9)));

            ClicItem(form, "bbiReporteDetallado");
            var reporte = Ventana("GrillaForm`1");
            var archivoReporte = prefijo + "reporte.xlsx";
            ElegirArchivo(reporte, "SaveFileDialog", () => ClicTexto(reporte, "Exportar a Excel"), archivoReporte);
            hoja = Exportado(archivoReporte).GetSheetAt(0);
            var titulos = hoja.GetRow(1).Cells.Select(c => c.ToString()).ToList();
            var fila = hoja.GetRow(2);
            Assert.Equal("Reporte de articulos de catalogo CAT1", Celda(hoja.GetRow(0), 0));
            Assert.Equal(("A-1", "", ""), (Celda(fila, titulos.IndexOf("Articulo")), Celda(fila, titulos.IndexOf("Pais")), Celda(fila, titulos.IndexOf("Anexo SYDELIA"))));
            Assert.Equal(0.5, fila.GetCell(titulos.IndexOf("Kg Neto Unitario")).NumericCellValue);
            Ui(reporte.Close);
            Esperar(() => reporte.Visible ? null : "", "el cierre del reporte");
            Ui(form.Close);
        }

        [Fact]
        public void Carpeta_nueva_lleva_el_tipo_de_operacion_elegido()
        {
            Assert.NotNull(Task.Run(() => da.InsertTipoOperacion("EXP", "Exportación", false)).Result);
            Assert.NotNull(Task.Run(() => da.InsertTipoOperacion("IMP", "Importación", true)).Result);
            const string interno = "24001IC04000700C";
            var principal = Ui(() => { var m = new MainForm(); m.Show(); return m; });
            var abierta = Ui(() => principal.AbrirCarpeta(interno, true));

            var lista = (ListboxTiposOperacion)Ventana("ListboxTiposOperacion");
            Ui(() =>
            {
                var fila = lista.DataGridView.Rows.Cast<DataGridViewRow>().Single(f => ((TipoOperacion)f.DataBoundItem).Codigo == "IMP");
                lista.DataGridView.CurrentCell = fila.Cells[0];
                fila.Selected = true;
            });
            ClicTexto(lista, "Aceptar");

            Esperar(() => abierta.IsCompleted ? "" : null, "la carpeta creada");
            Assert.True(abierta.Result, api.Salida);
            var caratula = Task.Run(() => da.SelectCaratula(interno)).Result;
            Assert.Equal(("IMP", "Importación"), (caratula.CodigoTipoOperacion, caratula.TipoOperacion));
        }

        [Fact]
        public void Tipos_de_cambio_AFIP_de_la_caratula_vienen_del_sitio_de_AFIP()
        {
            using (var afip = new AfipSiteStandIn())
            {
                Configuracion.Poner("UrlDivisas", afip.Url + "/api/divisas");
                var principal = Ui(() => { var m = new MainForm(); m.Show(); return m; });
                var abierta = Ui(() => principal.AbrirCarpeta("24001IC04000800D", true));
                Esperar(() => abierta.IsCompleted ? "" : null, "la carpeta creada");
                Assert.True(abierta.Result, api.Salida);
                Clic(Buscar(principal, "pantallaPrincipal"), "btnCaratula");
                var caratula = Ventana("CaratulaForm");
                Ui(() =>
                {
                    Buscar(caratula, "txtMonedaFob").Text = "060";
                    Buscar(caratula, "txtMontoFob").Text = 1500m.ToString(CultureInfo.CurrentCulture);
                });
                Clic(caratula, "btnTipoCambio");

                var dolar = Buscar(caratula, "txtTipoCambioDolar");
                Esperar(() => dolar.Text == 1099.50m.ToString() ? "" : null, "el tipo de cambio del dólar");
                Assert.Equal((1.07815m.ToString("00.00000"), 1617.22m.ToString("00.00")),
                    Ui(() => (Buscar(caratula, "txtPaseFob").Text, Buscar(caratula, "txtDolaresFob").Text)));
            }
        }

        [Fact]
        public void ArticuloForm_guarda_la_informacion_complementaria_agregada()
        {
            (DialogResult, ArticuloCatalogo)? resultado = null;
            host.BeginInvoke(new Action(() => resultado = ArticuloForm.MostrarCrear("CAT1")));
            var form = (FormularioCampos)Ventana("ArticuloForm");
            Ui(() => { Buscar(form, "CodigoArticulo").Text = "B-1"; Buscar(form, "Descripcion").Text = "Bomba centrifuga"; });
            Clic(form, "btnInformacionComplementaria");
            var editor = Ventana("EditorLista`1");
            ClicTexto(editor, "Agregar");

            var informacion = Ventana("InformacionComplementariaArticuloForm");
            Ui(() => { Buscar(informacion, "txtCodigo").Text = "ZA01"; Buscar(informacion, "txtValor").Text = "MARCA ACME"; });
            Clic(informacion, "btnIngresar");
            var grilla = (DataGridView)Ui(() => Todos(editor).OfType<DataGridView>().Single());
            Esperar(() => grilla.Rows.Cast<DataGridViewRow>().Any(f => f.Cells[0].Value as string == "ZA01") ? "" : null, "la información agregada");
            ClicTexto(editor, "Cerrar");
            Esperar(() => editor.Visible ? null : "", "el cierre de la lista");
            host.BeginInvoke(new Action(form.BotonAceptar.PerformClick));

            Esperar(() => resultado?.ToString(), "el artículo guardado");
            Assert.Equal(DialogResult.OK, resultado.Value.Item1);
            var guardada = Assert.Single(Task.Run(() => da.SelectArticulo("CAT1", "B-1")).Result.Articulo.InformacionComplementaria);
            Assert.Equal(("ZA01", "MARCA ACME"), (guardada.Codigo, guardada.Valor));
        }

        public void Dispose()
        {
            // Del último abierto al primero (un diálogo antes que la ventana que lo abrió), dejando terminar cada bucle
            // modal: una prueba que falla con diálogos abiertos no deja el hilo de interfaz a la siguiente.
            for (var limite = DateTime.Now.AddSeconds(10); DateTime.Now < limite && Ui(() => Application.OpenForms.Count) > 1; Thread.Sleep(200))
                Ui(() => Application.OpenForms.Cast<Form>().Last(f => f != host).Close());
            // Lo que no se deja cerrar (la carátula, que valida sus campos al cerrarse) se descarta.
            Ui(() => { foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f != host).Reverse().ToList()) f.Dispose(); });
            api.Dispose();
            foreach (var archivo in Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(prefijo) + "*")) File.Delete(archivo);
        }
    }
}

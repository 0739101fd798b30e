using MongoDB.Bson;
using MongoDB.Driver;
using Privenex.LanviTix.Txt.Model;
using Privenex.Tests.Shared;
using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using Privenex.Zaltano4.Forms;
using Privenex.Zaltano4.ResultadoApi;
using Serilog;
using System;
using System.Collections.Generic;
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
    /// La carpeta de punta a punta contra los stand-ins con los datos genéricos que carga el inicio (subregímenes, aduanas,
    /// monedas, NCM y sufijos de Privenex.ZaltanoMongo.DA/datos): la carátula, los subitems con su NCM y sufijos, el
    /// estado, el armado (en la base SQL de 035 sobre el stand-in de SQL Server), el reporte de gravámenes y el TXT del
    /// Rensatix.
    /// </summary>
    public sealed class CaratulaYArmadoTests : IDisposable
    {
        private readonly SqlServerStandIn sql = SqlServerStandIn.Iniciar(new[] { "ArmadoItems=sql/ArmadoItems.sql" });
        private readonly Privenex.Tests.Shared.ZaltanoApiStandIn api;
        private readonly Type programa = typeof(MainForm).Assembly.GetType("Privenex.Zaltano4.Program");
        private readonly Form host = HiloUi.Host;
        private readonly MongoDA da;

        public CaratulaYArmadoTests()
        {
            api = Privenex.Tests.Shared.ZaltanoApiStandIn.Iniciar(datos: "datos", sql: sql.CadenaConexion("ArmadoItems"));
            Configuracion.Poner("UrlBaseMongo", api.UrlBase);
            LimpiarDatosGenericos();
            var logger = new LoggerConfiguration().CreateLogger();
            programa.GetProperty("Logger").SetValue(null, logger);
            var (ok, error, usuario) = Task.Run(() => Usuario.Login("prueba", "prueba", false, new SerilogLogger(logger), new Cancelacion())).Result;
            Assert.True(ok, error + api.Salida);
            usuario.EmpresaActual = "30712345670";
            programa.GetProperty("UsuarioActual").SetValue(null, usuario);
            programa.GetField("mongoDA", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            da = (MongoDA)programa.GetMethod("GetMongoDA").Invoke(null, null);
        }

        /// <summary>Los datos genéricos que el cliente guarda en memoria vuelven a pedirse a este servidor.</summary>
        private static void LimpiarDatosGenericos()
        {
            foreach (var tipo in new[] { typeof(Subregimen), typeof(CamposSubregimen), typeof(Aduana), typeof(Moneda), typeof(Pais), typeof(Unidad), typeof(EstadoMercaderia), typeof(CondicionVenta) })
                typeof(MongoDA).GetNestedType("CacheDatosGenericos`1", BindingFlags.NonPublic).MakeGenericType(tipo)
                    .GetField("Datos", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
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
            throw new TimeoutException("No apareció " + que + "\n" + Ui(() => string.Join("; ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " " + Textos(f))))
                + "\n" + api.Salida);
        }

        private static string Textos(Control c) => c.Text + " " + string.Join(" ", c.Controls.Cast<Control>().Select(Textos));

        /// <summary>La ventana abierta del tipo dado (visible, habilitada y sin diálogo de progreso).</summary>
        private Form Ventana(string tipo) => Esperar(() => Application.OpenForms.Cast<Form>().Any(f => f is ControlesPersonalisados.ProgressDialog) ? null
            : Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == tipo && f.Visible && f.Enabled), tipo);

        /// <summary>Un MessageBox con ese texto: lo contesta y devuelve el texto.</summary>
        private string Contestar(string texto, DialogResult respuesta)
        {
            var aviso = Esperar(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible
                && ((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).Contains(texto)), "el mensaje " + texto);
            var mensaje = Ui(() => (string)aviso.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(aviso));
            Ui(() => aviso.DialogResult = respuesta);
            return mensaje;
        }

        private Control Buscar(Control padre, string nombre) => Ui(() => padre.Controls.Find(nombre, true).Single());

        private void Clic(Control padre, string boton) => host.BeginInvoke(new Action(((Button)Buscar(padre, boton)).PerformClick));

        /// <summary>Escribe en cada campo como el usuario: entra al campo, escribe y sale (sus Leave corren).</summary>
        private void Escribir(Control form, params (string campo, object valor)[] campos)
        {
            foreach (var (campo, valor) in campos)
                Ui(() =>
                {
                    var c = Buscar(form, campo);
                    c.Select();
                    c.Text = valor is decimal d ? d.ToString(System.Globalization.CultureInfo.CurrentCulture) : valor.ToString();
                    form.SelectNextControl(c, true, true, true, true);
                });
        }

        private (MainForm principal, Control pantalla) AbrirCarpetaNueva(string carpeta)
        {
            var principal = Ui(() => { var m = new MainForm(); m.Show(); return m; });
            var abierta = Ui(() => principal.AbrirCarpeta(carpeta, true));
            Esperar(() => abierta.IsCompleted ? "" : null, "la carpeta " + carpeta);
            Assert.True(abierta.Result, api.Salida);
            var pantalla = Buscar(principal, "pantallaPrincipal");
            Esperar(() => pantalla.Enabled && pantalla.Visible ? "" : null, "el armado del despacho");
            return (principal, pantalla);
        }

        private static readonly MethodInfo procesarTecla = typeof(Form).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>Una tecla de atajo del formulario (su ProcessCmdKey, que puede abrir un diálogo).</summary>
        private void Tecla(Form form, Keys tecla) => host.BeginInvoke(new Action(() => procesarTecla.Invoke(form, new object[] { new Message(), tecla })));

        /// <summary>Abre la carátula y le escribe el subrégimen IC04 y la aduana, hasta que sus campos quedan como los pide.</summary>
        private Form AbrirCaratula(Control pantalla, string aduana)
        {
            // Después de la carátula anterior la pantalla se actualiza con su diálogo de progreso.
            Esperar(() => Application.OpenForms.Cast<Form>().Any(f => f is ControlesPersonalisados.ProgressDialog) ? null : "", "la pantalla actualizada");
            Clic(pantalla, "btnCaratula");
            var caratula = Ventana("CaratulaForm");
            var informacion = (DevExpress.XtraGrid.GridControl)Buscar(caratula, "gridControlInfComp");
            Esperar(() => informacion.DataSource != null && caratula.Enabled ? "" : null, "la carátula cargada");
            Escribir(caratula, ("txtSubregimen", "IC04"), ("txtAduana", aduana));
            Esperar(() => Buscar(caratula, "lblSubregimen").Text == "IMPORTACION A CONSUMO" ? "" : null, "el subrégimen del archivo de datos");
            // Sus CamposSubregimen esconden la aduana de salida.
            Esperar(() => Buscar(caratula, "txtAduanaSalida").Enabled ? null : "", "los campos del subrégimen");
            return Ventana("CaratulaForm");
        }

        /// <summary>
        /// La carátula completa cargada en CaratulaForm: el importador se da de alta desde su campo (F6 abre la lista, Insert
        /// ImportadorForm, cuyos Cancelar y Guardar lo cierran sin otra pregunta, y la X con "No" sin guardar) y Escape guarda la carátula.
        /// </summary>
        private void CaratulaCompleta(Control pantalla, decimal totalFob = 1500)
        {
            var caratula = AbrirCaratula(pantalla, "001");
            var cuit = (TextBox)Buscar(caratula, "txtCuitImpoExpo");
            host.BeginInvoke(new Action(() => typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cuit, new object[] { new KeyEventArgs(Keys.F6) })));
            var lista = (ListboxLista<ImportadorMongo>)Ventana("ListboxImportadores");
            // Cancelar, con cambios, cierra sin preguntar ni guardar.
            Tecla(lista, Keys.Insert);
            var cancelado = Ventana("ImportadorForm");
            Ui(() => ((ComboBox)Buscar(cancelado, "cboIvaInscripto")).SelectedValue = "S");
            Clic(cancelado, "btnCancelar");
            Esperar(() => !cancelado.Visible && lista.Enabled && lista.Datos.Count == 0 ? "" : null, "el importador cancelado, sin pregunta");
            // La X de la ventana (Close), con cambios y el cuit vacío, y "No" a guardar: cierra sin guardar.
            Tecla(lista, Keys.Insert);
            var cerrado = Ventana("ImportadorForm");
            Ui(() => ((ComboBox)Buscar(cerrado, "cboIvaInscripto")).SelectedValue = "S");
            host.BeginInvoke(new Action(cerrado.Close));
            Contestar("¿Desea guardar los cambios?", DialogResult.No);
            Esperar(() => !cerrado.Visible && lista.Enabled && lista.Datos.Count == 0 ? "" : null, "el importador cerrado con la X, sin guardar");
            Tecla(lista, Keys.Insert);
            var importador = Ventana("ImportadorForm");
            Ui(() =>
            {
                Buscar(importador, "txtCuit").Text = "30999999995";
                Buscar(importador, "txtNombre").Text = "ACME IMPORTACIONES SA";
                ((ComboBox)Buscar(importador, "cboIvaInscripto")).SelectedValue = "S";
            });
            Clic(importador, "btnGuardar");
            Esperar(() => !importador.Visible && lista.Enabled && lista.Datos.Count == 1 ? "" : null, "el importador guardado, sin otra pregunta");
            host.BeginInvoke(new Action(lista.Controls.OfType<FlowLayoutPanel>().SelectMany(b => b.Controls.OfType<Button>()).Single(b => b.Text == "Aceptar").PerformClick));
            Esperar(() => cuit.Text == "30999999995" ? "" : null, "el importador elegido");

            // Cada moneda trae al salir su tipo de pase (de AFIP o el guardado); el pase se escribe después.
            Escribir(caratula, ("txtMontoFob", totalFob), ("txtMonedaFob", "DOL"), ("txtMontoFlete", 100m), ("txtMonedaFlete", "DOL"), ("txtMontoSeguro", 10m), ("txtMonedaSeguro", "DOL"));
            Esperar(() => new[] { "txtPaseFob", "txtPaseFlete", "txtPaseSeguro" }.All(c => Buscar(caratula, c).Text != "") ? "" : null, "los tipos de pase de las monedas");
            Escribir(caratula, ("txtPaseFob", 1m), ("txtPaseFlete", 1m), ("txtPaseSeguro", 1m), ("txtDepAlmacenamiento", "DEP-1"), ("txtPaisOrigen", "310"),
                ("txtCondicionVenta", "FOB"), ("txtEstadoMercaderia", "N"));
            Tecla(Ventana("CaratulaForm"), Keys.Escape);
            Contestar("¿Desea guardar los cambios?", DialogResult.Yes);
            Esperar(() => caratula.Visible ? null : "", "el cierre de la carátula guardada");
            var completa = Buscar(pantalla, "lblCaratulaCompleta");
            Esperar(() => completa.Visible ? "" : null, "la carátula completa");
        }

        /// <summary>Los subitems como los guarda SubitemForm (posición completa y sufijos ya validados); la remera a 12,50.</summary>
        private void Subitems(string carpeta)
        {
            foreach (var (articulo, ncm, sufijos, cantidad, precio) in new[] { ("NB-14", "8471.30.12.000W", "AA(LENOVO)-AB(NB 14)-BA01-", 2m, 500m),
                ("TEL-5", "8517.13.00.000N", "AA(SAMSUNG)-AB(TEL 5)-", 1m, 400m), ("REM-1", "6109.10.00.000K", "AA(ALGO)-TA02-", 8m, 12.5m) })
            {
                Assert.True(Task.Run(() => da.InsertSubitem(new Subitem
                {
                    EmpresaId = "30712345670", Carpeta = carpeta, IdArticulo = articulo, Descripcion = articulo, Ncm = ncm, Sufijos = sufijos, CodigoUnidadDeclarada = "07",
                    CantidadDeclarada = cantidad, PrecioUnitario = precio, TotalFob = cantidad * precio, KgNeto = 1, CodigoPaisOrigen = "310"
                })).Result.exito, api.Salida);
            }
        }

        [Fact]
        public void Caratula_con_un_campo_erroneo_muestra_sus_errores_y_se_sale_sin_guardar_y_completa_queda_guardada()
        {
            const string carpeta = "24001IC04000500C";
            var (_, pantalla) = AbrirCarpetaNueva(carpeta);
            Assert.Contains("No se ha ingresado subregimen", Buscar(pantalla, "lblMensajeErrorCaratula").Text);
            var caratula = AbrirCaratula(pantalla, "999");

            // Escape con un campo erróneo: la lista de errores y "Sí, salir" cierra la carátula sin guardarla.
            Tecla(caratula, Keys.Escape);
            var errores = Ventana("MessageBoxSiNoConTextbox");
            Assert.Contains("La aduana ingresada es invalida", Textos(errores));
            Ui(() => errores.DialogResult = DialogResult.Yes);
            Esperar(() => caratula.Visible ? null : "", "la salida de la carátula con errores");
            Assert.Null(Task.Run(() => da.SelectCaratula(carpeta)).Result.CodigoSubregimen);

            CaratulaCompleta(pantalla);
            var guardada = Task.Run(() => da.SelectCaratula(carpeta)).Result;
            Assert.Equal(("001", 1500m, "DEP-1", "30999999995"), (guardada.CodigoAduana, guardada.TotalFob, guardada.DepositoAlmacenamiento, guardada.CuitImportador));
        }

        [Fact]
        public void SubitemForm_rechaza_una_posicion_inexistente_y_pide_los_sufijos_de_la_valida()
        {
            const string carpeta = "24001IC04000600D";
            var (principal, pantalla) = AbrirCarpetaNueva(carpeta);
            Clic(pantalla, "btnCargaSubitems");
            var listado = Buscar(principal, "listadoSubitems");
            var subitemForm = (SubitemForm)Buscar(listado, "subitemForm1");
            Esperar(() => Buscar(subitemForm, "lblTitulo").Text == "Subitem nuevo" ? "" : null, "el subitem nuevo");

            Escribir(subitemForm, ("txtArticulo", "NB-14"), ("txtDescripcion", "NOTEBOOK"), ("txtNcm", "8471.30.99.000X"), ("txtUnidad", "07"), ("txtCantidad", 2m),
                ("txtPrecioUnitario", 500m), ("txtPaisOrigen", "310"));
            var guardado = Ui(() => subitemForm.GuardarSubitem(false));
            Contestar("La posición arancelaria no es válida", DialogResult.OK);
            Esperar(() => guardado.IsCompleted ? "" : null, "el rechazo");
            Assert.Empty(Task.Run(() => da.BusquedaSubitemsDeCaratula(carpeta, TipoBusquedaSubitems.Todos, null)).Result);

            // 11 dígitos: ValidadorNCM la completa; sus sufijos AA y AB se piden con InputBoxSufijos y BA con ListBoxSufijos.
            Escribir(subitemForm, ("txtNcm", "84713012000"));
            guardado = Ui(() => subitemForm.GuardarSubitem(false));
            var marca = Ventana("InputBoxSufijos");
            Ui(() => { marca.Controls.Find("txtValor", true).Single().Text = "LENOVO"; ((Button)marca.AcceptButton).PerformClick(); });
            var modelo = Esperar(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is InputBoxSufijos && f != marca && f.Visible), "el sufijo AB");
            Assert.Equal("AB: MODELO", Ui(() => modelo.Controls.Find("messageText", true).Single().Text));
            // Vacío se rechaza y el pedido sigue abierto con su valor.
            var valorModelo = Ui(() => { var texto = modelo.Controls.Find("txtValor", true).Single(); var valor = texto.Text; texto.Text = ""; ((Button)modelo.AcceptButton).PerformClick(); return valor; });
            Ui(() => modelo.Controls.Find("txtValor", true).Single().Text = valorModelo);
            Ui(() => ((Button)modelo.AcceptButton).PerformClick());
            var lista = Ventana("ListBoxSufijos");
            Ui(() => { lista.Controls.OfType<ListBox>().Single().SelectedIndex = 1; ((Button)lista.AcceptButton).PerformClick(); });
            Esperar(() => guardado.IsCompleted ? "" : null, "el subitem guardado");

            var subitem = Task.Run(() => da.BusquedaSubitemsDeCaratula(carpeta, TipoBusquedaSubitems.Todos, null)).Result.Single();
            Assert.Equal(("8471.30.12.000W", "AA(LENOVO)-AB(NB 14)-BA01-"), (subitem.Ncm, subitem.Sufijos));
            var volver = (ToolStripButton)typeof(MainForm).GetField("btnVolver", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(principal);
            Ui(volver.PerformClick);
            var completos = Buscar(pantalla, "lblSubitemsCompletos");
            Esperar(() => completos.Visible ? "" : null, "los subitems completos");
            Assert.False(Ui(() => Buscar(pantalla, "lblCaratulaCompleta").Visible));
        }

        [Fact]
        public void Subitem_de_una_posicion_sin_sufijos_se_guarda_sin_ellos_y_la_carpeta_muestra_su_estado_y_se_arma()
        {
            const string carpeta = "24001IC04000650J";
            var (principal, pantalla) = AbrirCarpetaNueva(carpeta);
            CaratulaCompleta(pantalla);
            Clic(pantalla, "btnCargaSubitems");
            var listado = Buscar(principal, "listadoSubitems");
            var subitemForm = (SubitemForm)Buscar(listado, "subitemForm1");
            Esperar(() => Buscar(subitemForm, "lblTitulo").Text == "Subitem nuevo" ? "" : null, "el subitem nuevo");

            // 7318.15.00.900X no tiene sufijos: el campo queda vacío y no se piden.
            Escribir(subitemForm, ("txtArticulo", "TOR-8"), ("txtDescripcion", "TORNILLO"), ("txtNcm", "7318.15.00.900X"), ("txtUnidad", "07"), ("txtCantidad", 100m),
                ("txtPrecioUnitario", 15m), ("txtKgNeto", 5m), ("txtPaisOrigen", "310"));
            var guardado = Ui(() => subitemForm.GuardarSubitem(false));
            Esperar(() => guardado.IsCompleted ? "" : null, "el subitem guardado");
            Esperar(() => Buscar(listado, "lblCantidadSubitems").Text == "1" && !Application.OpenForms.Cast<Form>().Any(f => f is ControlesPersonalisados.ProgressDialog) ? "" : null,
                "el subitem en la lista, cargada");
            Assert.Null(Task.Run(() => da.BusquedaSubitemsDeCaratula(carpeta, TipoBusquedaSubitems.Todos, null)).Result.Single().Sufijos);

            var volver = (ToolStripButton)typeof(MainForm).GetField("btnVolver", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(principal);
            Ui(volver.PerformClick);
            Esperar(() => Buscar(pantalla, "lblSubitemsCompletos").Visible && Buscar(pantalla, "btn_armado").Enabled ? "" : null, "los subitems completos y el armado habilitado");
            Clic(pantalla, "btn_armado");
            var mensajes = Ventana("MensajesArmadoItemsForm");
            Esperar(() => Textos(mensajes).Contains("Items armados") ? "" : null, "los items armados\n" + api.Salida);
            host.BeginInvoke(new Action(() => mensajes.Controls.OfType<FlowLayoutPanel>().SelectMany(b => b.Controls.OfType<Button>()).Single(b => b.Text == "Cerrar").PerformClick()));
            Esperar(() => Buscar(pantalla, "lblItemsArmados").Visible && !Application.OpenForms.Cast<Form>().Any(f => f is ControlesPersonalisados.ProgressDialog) ? "" : null,
                "los items armados en la pantalla");
        }

        /// <summary>El armado que el servidor corre al pedirlo y la liquidación que le sigue, hasta que la carpeta queda en su estado.</summary>
        private void EsperarArmado(string carpeta, EstadoCaratula esperado)
        {
            var estado = (EstadoCaratula)Esperar(() => { var e = Task.Run(() => da.GetEstadoCaratula(carpeta)).Result.Estado;
                return e == EstadoCaratula.ArmandoItems || e == EstadoCaratula.Armado ? null : (object)e; }, "el fin del armado");
            Assert.True(estado == esperado, estado + ": " + string.Join("; ", Task.Run(() => da.SelectMensajesArmadoItems(carpeta)).Result.Select(m => m.Mensaje)) + api.Salida);
        }

        [Fact]
        public void Armado_de_items_arma_un_item_por_posicion_con_sus_subitems_y_muestra_el_resultado()
        {
            const string carpeta = "24001IC04000700E";
            var (_, pantalla) = AbrirCarpetaNueva(carpeta);
            CaratulaCompleta(pantalla, 1700);
            Subitems(carpeta);
            // Otro modelo de la misma posición: otro subitem del mismo item.
            Assert.True(Task.Run(() => da.InsertSubitem(new Subitem
            {
                EmpresaId = "30712345670", Carpeta = carpeta, IdArticulo = "NB-15", Descripcion = "NB-15", Ncm = "8471.30.12.000W", Sufijos = "AA(LENOVO)-AB(NB 15)-BA01-",
                CodigoUnidadDeclarada = "07", CantidadDeclarada = 1, PrecioUnitario = 200, TotalFob = 200, KgNeto = 1, CodigoPaisOrigen = "310"
            })).Result.exito, api.Salida);
            var actualizada = Ui(() => ((PantallaPrincipalCaratulaControl)pantalla).SetInterno(carpeta, true));
            Esperar(() => actualizada.IsCompleted ? "" : null, "el estado de la carpeta");
            var armado = Buscar(pantalla, "btn_armado");
            Esperar(() => armado.Enabled ? "" : null, "el armado habilitado");
            Ui(() => ((RadioButton)Buscar(pantalla, "rbNCM")).Checked = true);

            Clic(pantalla, "btn_armado");
            Contestar("objetos suntuarios", DialogResult.Yes);
            var mensajes = Ventana("MensajesArmadoItemsForm");
            Esperar(() => Textos(mensajes).Contains("Items armados") ? "" : null, "los items armados\n" + api.Salida);
            host.BeginInvoke(new Action(() => mensajes.Controls.OfType<FlowLayoutPanel>().SelectMany(b => b.Controls.OfType<Button>()).Single(b => b.Text == "Ver resultado").PerformClick()));
            var resultado = Ventana("ArmadoItemsForm");
            var grillas = Ui(() => resultado.Controls.OfType<TabControl>().Single().TabPages.Cast<TabPage>().Select(t => t.Controls.OfType<DataGridView>().Single()).ToList());
            Esperar(() => grillas[1].DataSource != null ? "" : null, "el resultado del armado");
            // Un item por posición, ordenados por posición (el 0 lleva lo de la carátula); los dos modelos de la notebook son
            // los subitems 1 y 2 de su item, y un item con un solo subitem lo numera 0. El flete (100) y el seguro (10) se
            // reparten por FOB: el redondeo del flete (99,99) queda en el item de mayor flete y, dentro de él, en su subitem mayor.
            var items = Ui(() => ((IEnumerable<Item>)grillas[0].DataSource).ToList());
            Assert.Equal(new[] { (0, (string)null, 0m, (decimal?)null, (decimal?)null), (1, "6109.10.00.000K", 100m, 5.88m, 0.59m), (2, "8471.30.12.000W", 1200m, 70.59m, 7.06m),
                (3, "8517.13.00.000N", 400m, 23.53m, 2.35m) }, items.Select(i => (i.NroItem, i.Ncm, i.TotalFob, i.Flete, i.Seguro)));
            var subitems = Ui(() => ((IEnumerable<SubitemAgrupado>)grillas[1].DataSource).ToList());
            Assert.Equal(new[] { (1, 0, "REM-1", 8m, 5.88m), (2, 1, "NB-14", 2m, 58.83m), (2, 2, "NB-15", 1m, 11.76m), (3, 0, "TEL-5", 1m, 23.53m) },
                subitems.Select(x => (x.NroItem, x.NroSubitem, x.IdArticulo, x.CantidadEstadistica, x.Flete.Value)));
            Assert.All(subitems, x => Assert.Equal("N", x.CodigoEstadoMercaderia));
            Ui(resultado.Close);

            Esperar(() => Buscar(pantalla, "lblItemsArmados").Visible ? "" : null, "los items armados en la pantalla");
        }

        [Fact]
        public void Armado_de_items_con_subitems_sin_estado_de_mercaderia_devuelve_la_carpeta_con_los_errores()
        {
            const string carpeta = "24001IC04000750H";
            AbrirCarpetaNueva(carpeta);
            Assert.True(Task.Run(() => da.UpdateCaratula(new ModeloUpdateCaratula
            {
                EmpresaId = "30712345670", Carpeta = carpeta, CodigoSubregimen = "IC04", CodigoAduana = "001", TotalFob = 1500, CodigoDivisaFob = "DOL", TipoCambioFob = 1,
                CodigoPaisOrigen = "310"
            })).Result.exito, api.Salida);
            Subitems(carpeta);

            Task.Run(() => da.SolicitarArmadoItems(carpeta, OrdenItems.Carga, false, false, false, false, false, null, false, false, null)).Wait();
            EsperarArmado(carpeta, EstadoCaratula.EditandoItems);
            var errores = Task.Run(() => da.SelectMensajesArmadoItems(carpeta)).Result.Where(m => m.EsError).OrderBy(m => m.Orden).ToList();
            Assert.Equal(new[] { ("8471.30.12.000W", 1), ("8517.13.00.000N", 2), ("6109.10.00.000K", 3) }, errores.Select(m => (m.Ncm, m.Orden.Value)));
            Assert.All(errores, m => Assert.StartsWith("Falta Estado de la Mercaderia", m.Mensaje));
            Assert.Empty(Task.Run(() => da.BusquedaSubitemsDeCaratula(carpeta, TipoBusquedaSubitems.Todos, null)).Result.Where(x => x.NroItemRensatix != null));
        }

        [Fact]
        public void Reporte_de_articulos_y_gravamenes_trae_los_derechos_de_cada_posicion()
        {
            const string carpeta = "24001IC04000800F";
            var (principal, pantalla) = AbrirCarpetaNueva(carpeta);
            Subitems(carpeta);
            Clic(pantalla, "btnCargaSubitems");
            var listado = (ListadoSubitemsControl)Buscar(principal, "listadoSubitems");
            Esperar(() => Buscar(listado, "lblCantidadSubitems").Text == "3" ? "" : null, "los subitems");
            var reporte = (DevExpress.XtraBars.BarButtonItem)typeof(ListadoSubitemsControl).GetField("bsiReporteArticulosYGravamenes", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(listado);
            host.BeginInvoke(new Action(reporte.PerformClick));

            var grilla = (GrillaForm)Ventana("GrillaForm`1");
            var filas = Ui(() => ((IEnumerable<ResultadoReporteGravamenesSubitem>)grilla.GridControl.DataSource).ToList());
            Assert.Equal(new[] { ("8471.30.12.000W", 0m, 10.5m, true, (int?)null), ("8517.13.00.000N", 16m, 21m, true, null), ("6109.10.00.000K", 35m, 21m, false, 2) },
                filas.OrderBy(f => f.Orden).Select(f => (f.Ncm, f.DerImpoExtrazona.Value, f.Iva.Value, f.SeguridadElectrica.Value, f.AnexoSYDELIA)));
            Assert.Equal(3m, filas[0].TasaEstadistica);
        }

        [Fact]
        public void Liquidada_tras_el_armado_la_Transferencia_al_Rensatix_escribe_el_txt_que_lee_el_parser_SIM_de_LanviTix()
        {
            const string carpeta = "24001IC04000900G";
            var (_, pantalla) = AbrirCarpetaNueva(carpeta);
            CaratulaCompleta(pantalla);
            Subitems(carpeta);
            // Valor criterio de la remera: 20 la unidad, 160 por sus 8 en lugar de su FOB de 100.
            new MongoClient(api.CadenaMongo).GetDatabase("Zaltano").GetCollection<BsonDocument>("ValorCriterio").InsertOne(new BsonDocument
                { { "Norma", "RG 1" }, { "Valor", "20" }, { "Unidad", "07" }, { "Paises", new BsonArray { "310" } }, { "Posiciones", new BsonArray { "6109.10.00.000K" } } });
            Task.Run(() => da.SolicitarArmadoItems(carpeta, OrdenItems.Carga, false, false, false, false, false, null, false, false, null)).Wait();
            EsperarArmado(carpeta, EstadoCaratula.Presupuestada);

            var liquidacion = Task.Run(() => da.SelectLiquidacionItem(carpeta)).Result.Item2;
            // Item 1, la notebook (8471.30.12: sin derecho de importación, tasa 3 %, IVA 10,5 y adicional 10): su base es el FOB con
            // el flete y el seguro repartidos (1000 + 66,66 + 6,66), la del IVA le suma la tasa; ganancias 6 % e ingresos brutos
            // 2,5 %. La carpeta lleva además el arancel SIM de 10.
            Assert.Equal(new[] { ("011", 1073.32m, 3m, 32.20m), ("415", 1105.52m, 10.5m, 116.08m), ("422", 1105.52m, 10m, 110.55m), ("424", 1105.52m, 6m, 66.33m),
                ("900", 1105.52m, 2.5m, 27.64m) }, liquidacion.Where(l => l.NroItem == 1).OrderBy(l => l.Codigo).Select(l => (l.Codigo, l.BaseImponible, l.Porcentaje, l.Total)));
            Assert.Equal(10m, liquidacion.Single(l => l.Codigo == "500").Total);
            // La remera (item 3) con su valor criterio, 160 más flete y seguro (167,34): la diferencia de tasa, derecho, IVA e IVA
            // adicional (1,80 + 21 + 4,79 + 4,56).
            Assert.Equal((3, 32.15m), liquidacion.Where(l => l.Codigo == "788" && l.NroItem != 0).Select(l => (l.NroItem, l.Total)).Single());

            var actualizada = Ui(() => ((PantallaPrincipalCaratulaControl)pantalla).SetInterno(carpeta, true));
            Esperar(() => actualizada.IsCompleted ? "" : null, "el estado de la carpeta");
            var transferencia = Buscar(pantalla, "btn_transferenciaRensatix");
            Esperar(() => transferencia.Enabled ? "" : null, "la transferencia al Rensatix habilitada");
            Clic(pantalla, "btn_transferenciaRensatix");
            var opciones = (FormularioCampos)Ventana("OpcionesGenerarTxtRensatixForm");
            Esperar(() => Textos(opciones).Contains("IC04") ? "" : null, "el subrégimen de la carátula");
            host.BeginInvoke(new Action(opciones.BotonAceptar.PerformClick));
            // El diálogo de Mono para guardar: va a una carpeta nueva (abre en ~/Desktop, que puede no existir), recibe el
            // nombre y guarda.
            var dialogo = Esperar(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible), "el diálogo para guardar el txt");
            var guardar = (FileDialog)dialogo.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialogo);
            object DeDialogo(string campo) => typeof(FileDialog).GetField(campo, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(guardar);
            var destino = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            var archivo = Path.Combine(destino, carpeta + ".txt");
            Ui(() =>
            {
                var vista = DeDialogo("mwfFileView");
                vista.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(vista, new object[] { null, destino });
                ((Control)DeDialogo("fileNameComboBox")).Text = archivo;
            });
            host.BeginInvoke(new Action(((Button)DeDialogo("openSaveButton")).PerformClick));
            Contestar("Se generó el archivo", DialogResult.OK);

            var unidades = SimTxtInsertData.FromFile(archivo);
            Assert.Equal(new[] { "[DDT]", "[ART]", "[SBT]", "[ART]", "[SBT]", "[ART]", "[SBT]" }, unidades.Select(u => u.RawTableName));
            var ddt = (LanviTix.Modelo.Model.LanviTix_DDT)unidades[0].ParseTable(1);
            Assert.Equal(("30999999995", "IC04", "001", 1500d), (ddt.NDDTIMMIOE, ddt.ISTA, ddt.CDDTBUR, ddt.MDDTFOB));
            foreach (var unidad in unidades.Skip(1))
            {
                unidad.ParseTable(1, carpeta, new[] { "LanviTix_DDTID" });
                Assert.Empty(unidad.FatalErrors);
            }
            Assert.Equal(new[] { "0001", "0002", "0003" }, unidades.Where(u => u.RawTableName == "[ART]").Select(u => u.Nart));
            Assert.Contains("CSBTSVL=AA(SAMSUNG)-AB(TEL 5)-", File.ReadAllLines(archivo));
            // El unitario del subitem es su FOB sobre su cantidad (100 / 8), con sus decimales.
            Assert.Contains("MSBTUNITAR=12.50000", File.ReadAllLines(archivo));
            Assert.NotNull(Task.Run(() => da.SelectCaratula(carpeta)).Result.FechaGeneracionTxtRensatix);
            Directory.Delete(destino, true);
        }

        public void Dispose()
        {
            Ui(() => { foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f != host).ToList()) f.Dispose(); });
            LimpiarDatosGenericos();
            api.Dispose();
            sql.Dispose();
        }
    }
}

using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Piezas comunes de los diálogos de alta, modificación y selección: grillas, formulario de campos, selector y
    /// editor de listas.
    /// </summary>
    public static class Dialogos
    {
        /// <summary>
        /// Grilla sin columnas automáticas; cada columna es "Propiedad" o "Propiedad:Título". En las editables la columna
        /// de un enum es una lista y la de un bool un tilde.
        /// </summary>
        public static DataGridView Grilla(Type tipo, bool editable, params string[] columnas)
        {
            var grilla = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                ReadOnly = !editable,
                AllowUserToAddRows = editable,
                AllowUserToDeleteRows = editable,
                MultiSelect = false,
                SelectionMode = editable ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect,
                RowHeadersVisible = editable,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
                BackgroundColor = Color.White
            };
            AgregarColumnas(grilla, tipo, editable, columnas);
            return grilla;
        }

        public static void AgregarColumnas(DataGridView grilla, Type tipo, bool editable, params string[] columnas)
        {
            // Sin columnas indicadas muestra todas las propiedades.
            grilla.AutoGenerateColumns = columnas.Length == 0;
            // Mono recalcula el ancho al agregar cada columna y falla con la fila nueva de una grilla editable: el modo se
            // pone después.
            var modo = grilla.AutoSizeColumnsMode;
            grilla.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            foreach (var columna in columnas)
            {
                var partes = columna.Split(new[] { ':' }, 2);
                var propiedad = tipo?.GetProperty(partes[0]);
                var tipoValor = propiedad == null ? typeof(string) : Nullable.GetUnderlyingType(propiedad.PropertyType) ?? propiedad.PropertyType;
                DataGridViewColumn col;
                if (editable && tipoValor.IsEnum)
                    col = new DataGridViewComboBoxColumn { DataSource = Enum.GetValues(tipoValor), ValueType = tipoValor };
                else if (tipoValor == typeof(bool))
                    col = new DataGridViewCheckBoxColumn();
                else
                    col = new DataGridViewTextBoxColumn();
                col.DataPropertyName = partes[0];
                col.Name = partes[0];
                col.HeaderText = partes.Length > 1 ? partes[1] : partes[0];
                grilla.Columns.Add(col);
            }
            grilla.AutoSizeColumnsMode = modo;
        }

        /// <summary>El objeto de la fila seleccionada (o de la celda actual), o null.</summary>
        public static T Seleccionado<T>(this DataGridView grilla) where T : class
        {
            var fila = grilla.SelectedRows.Count > 0 ? grilla.SelectedRows[0] : grilla.CurrentRow;
            return fila?.DataBoundItem as T;
        }

        /// <summary>Panel de botones al pie de un formulario, de derecha a izquierda.</summary>
        public static FlowLayoutPanel PanelBotones(Control padre)
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            padre.Controls.Add(panel);
            return panel;
        }

        public static Button Boton(this FlowLayoutPanel panel, string texto, Action accion)
        {
            var boton = new Button { Text = texto, AutoSize = true };
            if (accion != null) boton.Click += (s, e) => accion();
            panel.Controls.Add(boton);
            return boton;
        }

        /// <summary>
        /// Pide el permiso (lock) que el servicio exige antes de modificar; si otro usuario lo tiene, avisa qué no se pudo
        /// hacer y devuelve false.
        /// </summary>
        public static async Task<bool> ObtenerPermiso(this Form form, Entidades.TipoLock tipo, string nombre, string queNoSePudo)
        {
            if (await form.EjecutarConProgressDialog("Obteniendo acceso...", Program.GetMongoDA().ObtenerLock(tipo, nombre)))
                return true;
            MessageBox.Show($"No se pudo {queNoSePudo} porque otro usuario lo está modificando", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        /// <summary>Copia independiente de una entidad, para que el diálogo no toque la del llamador hasta aceptar.</summary>
        public static T Clonar<T>(T objeto) => objeto == null ? default : JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(objeto));
    }

    /// <summary>Fila de una lista de textos (domicilios), para mostrarla y editarla en una grilla.</summary>
    public class TextoFila
    {
        public string Texto { get; set; }
    }

    /// <summary>
    /// Diálogo de campos: una etiqueta y un control por fila, Aceptar y Cancelar. Al aceptar valida (<see cref="Validar"/>),
    /// pasa los controles enlazados a su propiedad y, si hay <see cref="Guardar"/>, guarda; solo entonces cierra con OK.
    /// </summary>
    public class FormularioCampos : BaseForm
    {
        private readonly TableLayoutPanel tabla = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(8) };
        private readonly List<Func<string>> enlaces = new List<Func<string>>();

        public FormularioCampos(string titulo)
        {
            Text = titulo;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            tabla.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tabla.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Controls.Add(tabla);
            var botones = Dialogos.PanelBotones(this);
            var cancelar = botones.Boton("Cancelar", null);
            cancelar.DialogResult = DialogResult.Cancel;
            BotonAceptar = botones.Boton("Aceptar", Aceptar);
            CancelButton = cancelar;
            ClientSize = new Size(520, 80);
        }

        public Button BotonAceptar { get; }

        /// <summary>Devuelve el error que impide aceptar, o null.</summary>
        public Func<string> Validar { get; set; }

        /// <summary>Carga al abrir (arma los campos que dependen de datos del servicio); un error cierra el diálogo.</summary>
        public Func<Task> Cargar { get; set; }

        /// <summary>Guarda después de validar; false deja el diálogo abierto.</summary>
        public Func<Task<bool>> Guardar { get; set; }

        public T Agregar<T>(string etiqueta, T control) where T : Control
        {
            control.Dock = DockStyle.Fill;
            tabla.RowCount++;
            tabla.Controls.Add(new Label { Text = etiqueta, AutoSize = true, Anchor = AnchorStyles.Left, Margin = new Padding(3, 6, 3, 3) }, 0, tabla.RowCount - 1);
            tabla.Controls.Add(control, 1, tabla.RowCount - 1);
            ClientSize = new Size(ClientSize.Width, Math.Min(640, ClientSize.Height + (control.Height > 30 ? control.Height : 28)));
            return control;
        }

        public TextBox Texto(string etiqueta, string valor = null) => Agregar(etiqueta, new TextBox { Text = valor ?? "" });

        public CheckBox Check(string etiqueta, bool valor = false) => Agregar(etiqueta, new CheckBox { Checked = valor });

        /// <summary>Lista desplegable de <paramref name="datos"/>, mostrando <paramref name="mostrar"/> y valiendo <paramref name="valor"/>.</summary>
        public ComboBox Lista(string etiqueta, IList datos, string mostrar, string valor, object seleccionado)
        {
            var combo = Agregar(etiqueta, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = mostrar, ValueMember = valor });
            combo.DataSource = datos;
            // Sin valor guardado queda en blanco, no en el primero de la lista.
            Load += (s, e) => { if (seleccionado == null) combo.SelectedIndex = -1; else combo.SelectedValue = seleccionado; };
            return combo;
        }

        /// <summary>F6 en el cuadro abre un buscador; lo que devuelva (no null) queda escrito.</summary>
        public static void Buscador(TextBox cuadro, Func<string, string> buscar)
        {
            cuadro.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.F6) return;
                var valor = buscar(cuadro.Text);
                if (valor != null) cuadro.Text = valor;
            };
        }

        /// <summary>F6 elige un código de los datos genéricos <typeparamref name="T"/>.</summary>
        public static void BuscadorDatosGenericos<T>(TextBox cuadro) where T : Entidades.ICodDesc => Buscador(cuadro, _ =>
        {
            var (resultado, dato) = ListboxDatosGenericos<T>.Mostrar();
            return resultado == DialogResult.OK ? dato.Codigo : null;
        });

        /// <summary>F6 busca la posición arancelaria a partir de lo escrito.</summary>
        public static void BuscadorNcm(TextBox cuadro, DA.TipoNcm[] tipos) => Buscador(cuadro, texto =>
        {
            var (resultado, ncm) = BusquedaNcmForm.Mostrar(tipos, texto);
            return resultado == DialogResult.OK ? ncm : null;
        });

        /// <summary>
        /// Control para una propiedad de <paramref name="entidad"/> según su tipo (tilde para bool, lista para enum,
        /// cuadro de texto para lo demás); al aceptar el valor vuelve a la propiedad convertido a su tipo.
        /// </summary>
        public Control Enlazar(object entidad, string propiedad, string etiqueta)
        {
            var control = EnlazarPropiedad(entidad, entidad.GetType().GetProperty(propiedad), etiqueta);
            control.Name = propiedad;
            return control;
        }

        private Control EnlazarPropiedad(object entidad, PropertyInfo info, string etiqueta)
        {
            var tipo = Nullable.GetUnderlyingType(info.PropertyType) ?? info.PropertyType;
            var actual = info.GetValue(entidad);
            if (tipo == typeof(bool))
            {
                var check = Check(etiqueta, actual as bool? == true);
                enlaces.Add(() => { info.SetValue(entidad, check.Checked); return null; });
                return check;
            }
            if (tipo.IsEnum)
            {
                var combo = Agregar(etiqueta, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
                combo.Items.AddRange(Enum.GetValues(tipo).Cast<object>().ToArray());
                combo.SelectedItem = actual;
                enlaces.Add(() => { if (combo.SelectedItem != null || tipo != info.PropertyType) info.SetValue(entidad, combo.SelectedItem); return null; });
                return combo;
            }
            var texto = Texto(etiqueta, actual is DateTime fecha ? fecha.ToShortDateString() : Convert.ToString(actual, CultureInfo.CurrentCulture));
            enlaces.Add(() =>
            {
                var valor = texto.Text.Trim();
                try
                {
                    if (valor.Length == 0)
                        info.SetValue(entidad, tipo == info.PropertyType && tipo.IsValueType ? Activator.CreateInstance(tipo) : null);
                    else
                        info.SetValue(entidad, TypeDescriptor.GetConverter(tipo).ConvertFromString(null, CultureInfo.CurrentCulture, valor));
                    return null;
                }
                catch (Exception ex) when (ex is FormatException || ex.InnerException is FormatException || ex is OverflowException || ex.InnerException is OverflowException)
                {
                    return $"El valor de {etiqueta} no es válido";
                }
            });
            return texto;
        }

        protected override async void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Cargar != null)
                await Util.Try(() => this.EjecutarConProgressDialog("Cargando datos...", Cargar()), "Error al cargar los datos", Close);
        }

        private async void Aceptar()
        {
            var error = Validar?.Invoke() ?? enlaces.Select(e => e()).FirstOrDefault(e => e != null);
            if (error != null)
            {
                MessageBox.Show(error, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (Guardar != null && !await Util.Try(Guardar, "Error al guardar"))
                return;
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// Selector sobre <see cref="ListboxCodDesc"/> para entidades que no son código y descripción: carga la lista con
    /// <c>cargar</c>, busca lo escrito al comienzo de cualquiera de las columnas y, si se le dan <see cref="Crear"/> o
    /// <see cref="Modificar"/>, Insert da de alta y F6 modifica la fila elegida.
    /// </summary>
    public class ListboxLista<T> : ListboxCodDesc where T : class
    {
        private readonly Func<Task<IEnumerable<T>>> cargar;
        private readonly string[] propiedades;

        public ListboxLista(string titulo, Func<Task<IEnumerable<T>>> cargar, params string[] columnas)
        {
            Text = titulo;
            this.cargar = cargar;
            propiedades = columnas.Select(c => c.Split(':')[0]).ToArray();
            Dialogos.AgregarColumnas(DataGridView, typeof(T), false, columnas);
        }

        public Func<Task<T>> Crear { get; set; }
        public Func<T, Task<T>> Modificar { get; set; }

        public List<T> Datos { get; private set; } = new List<T>();

        public T Seleccionado => DataGridView.Seleccionado<T>();

        protected override async void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            await Util.Try(() => Recargar(null), "Error al cargar los datos", Close);
        }

        private async Task Recargar(T elegir)
        {
            Datos = (await this.EjecutarConProgressDialog("Cargando datos...", cargar()))?.ToList() ?? new List<T>();
            DataGridView.DataSource = Datos;
            Enabled = true;
            Elegir(Datos.IndexOf(elegir) >= 0 ? Datos.IndexOf(elegir) : 0);
        }

        private void Elegir(int indice)
        {
            if (indice < 0 || indice >= DataGridView.Rows.Count) return;
            DataGridView.CurrentCell = DataGridView.Rows[indice].Cells[0];
            DataGridView.Rows[indice].Selected = true;
        }

        private string Valor(T item, string propiedad) => Convert.ToString(typeof(T).GetProperty(propiedad)?.GetValue(item));

        protected override void OnTextboxTextChanged(string texto)
        {
            if (string.IsNullOrWhiteSpace(texto)) return;
            Elegir(Datos.FindIndex(i => propiedades.Any(p => Valor(i, p).StartsWith(texto.Trim(), StringComparison.CurrentCultureIgnoreCase))));
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData == Keys.Insert && Crear != null) || (keyData == Keys.F6 && Modificar != null && Seleccionado != null))
            {
                var seleccionado = Seleccionado;
                Util.Try(async () =>
                {
                    var guardado = keyData == Keys.Insert ? await Crear() : await Modificar(seleccionado);
                    if (guardado != null) await Recargar(null);
                    // Vuelve a elegir la fila guardada por su primera columna.
                    if (guardado != null) Elegir(Datos.FindIndex(i => Valor(i, propiedades[0]) == Valor(guardado, propiedades[0])));
                }, "Error al guardar");
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public static (DialogResult, T) Mostrar(ListboxLista<T> form)
        {
            using (form)
            {
                var resultado = form.ShowDialog();
                return resultado == DialogResult.OK ? (resultado, form.Seleccionado) : (resultado, null);
            }
        }
    }

    /// <summary>
    /// Editor de una lista en una grilla editable (alta en la última fila, baja con Supr); devuelve la lista como quedó
    /// al cerrar, sin cancelación, igual que ListadoVentajasImportadorForm. Los botones extra actúan sobre la fila actual.
    /// </summary>
    public class EditorLista<T> : BaseForm where T : class, new()
    {
        private readonly BindingList<T> lista;

        public EditorLista(string titulo, IEnumerable<T> items, params string[] columnas)
        {
            Text = titulo;
            ClientSize = new Size(640, 380);
            StartPosition = FormStartPosition.CenterScreen;
            lista = new BindingList<T>((items ?? Enumerable.Empty<T>()).ToList());
            Grilla = Dialogos.Grilla(typeof(T), true, columnas);
            Controls.Add(Grilla);
            Botones = Dialogos.PanelBotones(this);
            Botones.Boton("Cerrar", Close);
            Grilla.DataSource = lista;
            Grilla.DataError += (s, e) => { e.ThrowException = false; MessageBox.Show("El valor ingresado no es válido", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning); };
        }

        public DataGridView Grilla { get; }
        public FlowLayoutPanel Botones { get; }
        protected IList<T> Lista => lista;

        public void Boton(string texto, Action<T> accion) => Botones.Boton(texto, () =>
        {
            Grilla.EndEdit();
            var item = Grilla.Seleccionado<T>();
            if (item == null) MessageBox.Show("Debe seleccionar una fila", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else accion(item);
        });

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            Grilla.EndEdit();
            base.OnFormClosing(e);
        }

        public static List<T> Mostrar(EditorLista<T> form)
        {
            using (form)
            {
                form.ShowDialog();
                return form.lista.ToList();
            }
        }
    }

    /// <summary>
    /// Asignaciones de valores de planillas Excel a códigos del sistema (unidades, estados de mercadería): lista,
    /// alta y baja, cada una guardada en el momento. Las de países tienen su propio ListadoMapeosPaisForm.
    /// </summary>
    public abstract class ListadoMapeosForm<TMapeo, TDato> : BaseForm where TDato : Entidades.ICodDesc
    {
        private readonly DataGridView grilla = Dialogos.Grilla(typeof(FilaMapeo), false, "Valor:Dato Excel", "Codigo:Código", "Descripcion:Descripción");
        private List<TMapeo> mapeos = new List<TMapeo>();
        private List<TDato> datos = new List<TDato>();

        protected ListadoMapeosForm(string titulo)
        {
            Text = titulo;
            ClientSize = new Size(640, 360);
            Controls.Add(grilla);
            var botones = Dialogos.PanelBotones(this);
            botones.Boton("Eliminar asignación", Eliminar);
            botones.Boton("Agregar asignación", Agregar);
        }

        protected abstract Task<List<TMapeo>> Cargar();
        protected abstract string Valor(TMapeo mapeo);
        protected abstract string Codigo(TMapeo mapeo);
        protected abstract Task<(bool, string)> Insertar(string valor, string codigo);
        protected abstract Task Borrar(string valor);

        public class FilaMapeo
        {
            public string Valor { get; set; }
            public string Codigo { get; set; }
            public string Descripcion { get; set; }
        }

        protected override async void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            await Util.Try(async () =>
            {
                datos = await this.EjecutarConProgressDialog("Cargando datos...", Program.GetMongoDA().BuscarDatosGenericos<TDato>());
                await Recargar();
            }, "Error al cargar asignaciones", Close);
        }

        private async Task Recargar()
        {
            mapeos = await this.EjecutarConProgressDialog("Cargando asignaciones...", Cargar());
            grilla.DataSource = mapeos.Select(m => new FilaMapeo
            {
                Valor = Valor(m),
                Codigo = Codigo(m),
                Descripcion = datos.FirstOrDefault(d => d.Codigo == Codigo(m))?.Descripcion ?? Codigo(m)
            }).ToList();
        }

        private void Agregar()
        {
            using (var form = new FormularioCampos(Text))
            {
                var valor = form.Texto("Dato Excel");
                var codigo = form.Lista("Código", datos.OrderBy(d => d.Descripcion).ToList(), "Descripcion", "Codigo", null);
                form.Validar = () => valor.Text.Trim().Length == 0 ? "Debe ingresar el dato tal como figura en la planilla"
                    : mapeos.Any(m => string.Equals(Valor(m), valor.Text.Trim(), StringComparison.OrdinalIgnoreCase)) ? "Ya existe una asignación para ese valor"
                    : codigo.SelectedValue == null ? "Debe elegir el código que le corresponde" : null;
                form.Guardar = async () =>
                {
                    var (ok, error) = await form.EjecutarConProgressDialog("Creando asignación...", Insertar(valor.Text.Trim(), (string)codigo.SelectedValue));
                    if (!ok) MessageBox.Show(error, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return ok;
                };
                if (form.ShowDialog(this) == DialogResult.OK)
                    Util.Try(Recargar, "Error al cargar asignaciones");
            }
        }

        private void Eliminar()
        {
            var fila = grilla.Seleccionado<FilaMapeo>();
            if (fila == null)
                MessageBox.Show("Debe seleccionar una asignación para eliminarla", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            else if (MessageBox.Show("¿Está seguro que desea eliminar esta asignación?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                Util.Try(async () =>
                {
                    await this.EjecutarConProgressDialog("Eliminando asignación...", Borrar(fila.Valor));
                    await Recargar();
                }, "Error al eliminar asignación");
        }
    }
}

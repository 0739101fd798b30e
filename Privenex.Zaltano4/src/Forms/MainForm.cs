using NPOI.SS.UserModel;
using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Ventana principal: una barra para abrir o crear una carpeta y para los catálogos, y debajo el armado del despacho
    /// (<see cref="PantallaPrincipalCaratulaControl"/>) o, al pedir los subitems, su listado (<see cref="ListadoSubitemsControl"/>).
    /// Una segunda instancia del programa la trae al frente con WM_MOSTRAME.
    /// </summary>
    public partial class MainForm : BaseForm
    {
        private readonly ToolStripTextBox txtCarpeta = new ToolStripTextBox { Name = "txtCarpeta", Width = 160, CharacterCasing = CharacterCasing.Upper };
        private readonly ToolStripButton btnAbrir = new ToolStripButton("Abrir") { Name = "btnAbrir" };
        private readonly ToolStripButton btnNueva = new ToolStripButton("Nueva") { Name = "btnNueva" };
        private readonly ToolStripButton btnVolver = new ToolStripButton("Volver al despacho") { Name = "btnVolver", Visible = false };
        private readonly ToolStripButton btnCatalogos = new ToolStripButton("Catálogos") { Name = "btnCatalogos" };
        private readonly ToolStripButton btnCargaMasiva = new ToolStripButton("Carga masiva") { Name = "btnCargaMasiva" };
        private readonly ToolStripButton btnTiposDocumento = new ToolStripButton("Tipos de documento") { Name = "btnTiposDocumento" };
        private readonly ToolStripButton btnCerrarSesion = new ToolStripButton("Cerrar sesión") { Name = "btnCerrarSesion", Alignment = ToolStripItemAlignment.Right };
        private readonly Titulo titulo1 = new Titulo { Dock = DockStyle.Top, Cabecera = true };
        private readonly PantallaPrincipalCaratulaControl pantallaPrincipal = new PantallaPrincipalCaratulaControl { Name = "pantallaPrincipal", Dock = DockStyle.Fill, Visible = false };
        private readonly ListadoSubitemsControl listadoSubitems = new ListadoSubitemsControl { Name = "listadoSubitems", Dock = DockStyle.Fill, Visible = false };

        public MainForm()
        {
            Name = "MainForm";
            Text = Program.NombreAplicacion;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(1180, 760);
            var barra = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            barra.Items.AddRange(new ToolStripItem[] { new ToolStripLabel("Carpeta:"), txtCarpeta, btnAbrir, btnNueva, btnVolver,
                new ToolStripSeparator(), btnCatalogos, btnCargaMasiva, btnTiposDocumento, btnCerrarSesion });
            Controls.Add(pantallaPrincipal);
            Controls.Add(listadoSubitems);
            Controls.Add(titulo1);
            Controls.Add(new ConnectionStatusControl { Dock = DockStyle.Bottom });
            Controls.Add(barra);
            Titulo = "Zaltano";

            btnAbrir.Click += async (s, e) => await AbrirCarpeta(txtCarpeta.Text, false);
            btnNueva.Click += async (s, e) => await AbrirCarpeta(txtCarpeta.Text, true);
            txtCarpeta.KeyDown += async (s, e) => { if (e.KeyCode == Keys.Return) await AbrirCarpeta(txtCarpeta.Text, false); };
            btnVolver.Click += async (s, e) => await VolverAlDespacho();
            btnCatalogos.Click += (s, e) => Util.Try(() =>
            {
                var (resultado, catalogo) = ListboxCatalogos.Mostrar();
                if (resultado == DialogResult.OK)
                    ArticulosCatalogoForm.Mostrar(catalogo.Codigo);
            }, "Error al abrir el catálogo");
            // Mono mide el cuadro de la barra por su texto (vacío: ancho 0) y no por Width.
            txtCarpeta.TextBox.MinimumSize = new Size(160, 0);
            // Como "Cargar artículos de Excel" del catálogo, no es para operadores.
            btnCargaMasiva.Enabled = Program.UsuarioActual?.ClaimsIdentity.IsInRole("Operador") != true;
            btnCargaMasiva.Click += async (s, e) => await CargaMasiva();
            btnTiposDocumento.Click += (s, e) => Util.Try(ListadoTiposDocumentoArchivoAdjuntoForm.Mostrar, "Error al abrir los tipos de documento");
            btnCerrarSesion.Click += async (s, e) => await Program.CerrarSesion();
            pantallaPrincipal.ClickVerSubitems += async (s, e) => await VerSubitems(e.Interno);
        }

        /// <summary>El texto de la franja de título (lo cambian las pantallas que se muestran).</summary>
        public string Titulo
        {
            get { return titulo1.TextoTitulo; }
            set { titulo1.TextoTitulo = value; }
        }

        /// <summary>
        /// Abre la carpeta en el armado del despacho; con <paramref name="crear"/> la crea antes (tomando su lock, como pide
        /// el servidor). Antes de dejar la carpeta abierta guarda los cambios de sus datos.
        /// </summary>
        public async Task<bool> AbrirCarpeta(string carpeta, bool crear)
        {
            carpeta = carpeta?.Trim().ToUpper();
            if (string.IsNullOrEmpty(carpeta))
            {
                MessageBox.Show("Debe ingresar el número de carpeta", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (pantallaPrincipal.Interno != null && pantallaPrincipal.Visible && !await pantallaPrincipal.GuardarCambiosDatosCarpeta())
                return false;

            return await Util.Try(async () =>
            {
                var da = Program.GetMongoDA();
                var caratula = await this.EjecutarConProgressDialog("Buscando carpeta...", da.SelectCaratula(carpeta));
                if (crear)
                {
                    if (caratula != null)
                    {
                        MessageBox.Show($"La carpeta {carpeta} ya existe", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    // Si la empresa tiene tipos de operación, la carpeta nueva lleva el que se elija.
                    string tipoOperacion = null;
                    if ((await this.EjecutarConProgressDialog("Cargando tipos de operación...", da.SelectTiposOperacion())).Count > 0)
                    {
                        var (resultadoTipo, tipo) = ListboxTiposOperacion.Mostrar();
                        if (resultadoTipo != DialogResult.OK)
                            return false;
                        tipoOperacion = tipo.Codigo;
                    }
                    if (!await da.ObtenerLock(TipoLock.Carpeta, carpeta))
                    {
                        MessageBox.Show($"No se puede crear la carpeta {carpeta} porque otro usuario la está usando", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    var (exito, error, _) = await this.EjecutarConProgressDialog("Creando carpeta...", da.CrearCaratula(carpeta, tipoOperacion));
                    if (!exito)
                    {
                        MessageBox.Show(error, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                else if (caratula == null)
                {
                    MessageBox.Show($"La carpeta {carpeta} no existe", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                txtCarpeta.Text = carpeta;
                listadoSubitems.Visible = false;
                btnVolver.Visible = false;
                pantallaPrincipal.Visible = true;
                await pantallaPrincipal.SetInterno(carpeta);
                return true;
            }, "Error al abrir la carpeta " + carpeta);
        }

        /// <summary>
        /// Carga masiva de artículos de Excel eligiendo (o creando) el catálogo en el mismo diálogo; sigue como la del
        /// catálogo (lectura del Excel, vista previa que guarda) y al guardar abre el catálogo cargado.
        /// </summary>
        private async Task CargaMasiva()
        {
            if (FormCargarExcelCargaMasiva.Mostrar(out string catalogo, out IWorkbook datosExcel, out int primeraFila, out int? ultimaFila, out bool validarNcm, out var campos) != DialogResult.OK)
                return;
            await Util.Try(async () =>
            {
                var (resultado, articulos, paises, unidades, estadosMercaderia) = await this.EjecutarConProgressDialog("Importando articulos desde Excel...",
                    global::Privenex.Zaltano4.ProcesoExcel.ImportarDatosExcelCargaMasiva(primeraFila, ultimaFila, catalogo, datosExcel, campos));
                if (resultado && VistaPreviaCargaMasivaForm.Mostrar(articulos, campos.Keys, validarNcm, paises, unidades, estadosMercaderia) == DialogResult.OK)
                    ArticulosCatalogoForm.Mostrar(catalogo);
            }, "Hubo un error al guardar los articulos de carga masiva");
        }

        private async Task VerSubitems(string interno)
        {
            pantallaPrincipal.Visible = false;
            listadoSubitems.Visible = true;
            btnVolver.Visible = true;
            await listadoSubitems.CargarSubitems(interno);
        }

        private async Task VolverAlDespacho()
        {
            listadoSubitems.Visible = false;
            btnVolver.Visible = false;
            pantallaPrincipal.Visible = true;
            await pantallaPrincipal.SetInterno(pantallaPrincipal.Interno, volviendo: true);
        }

        protected override void WndProc(ref Message m)
        {
            // Otra instancia pidió que esta se muestre.
            if (m.Msg == MetodosNativos.WM_MOSTRAME)
            {
                if (WindowState == FormWindowState.Minimized)
                    WindowState = FormWindowState.Normal;
                Activate();
            }
            base.WndProc(ref m);
        }
    }
}

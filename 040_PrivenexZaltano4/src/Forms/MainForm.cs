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
                new ToolStripSeparator(), btnCatalogos, btnTiposDocumento, btnCerrarSesion });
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
                    if (!await da.ObtenerLock(TipoLock.Carpeta, carpeta))
                    {
                        MessageBox.Show($"No se puede crear la carpeta {carpeta} porque otro usuario la está usando", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    var (exito, error, _) = await this.EjecutarConProgressDialog("Creando carpeta...", da.CrearCaratula(carpeta, null));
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

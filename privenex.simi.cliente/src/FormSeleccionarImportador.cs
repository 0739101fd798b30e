using System;
using System.Drawing;
using System.Windows.Forms;
using privenex.simi.DAL;
using privenex.simi.DAL.Entities;

namespace privenex.simi.cliente
{
    /// <summary>
    /// Lista de importadores guardados, para asignar uno al despacho.
    /// </summary>
    public class FormSeleccionarImportador : Form
    {
        private DataGridView gridImportadores;
        private Button btnAceptar;
        private Button btnCancelar;

        public clientes ImportadorSeleccionado { get; private set; }

        public static DialogResult Mostrar(out clientes importador)
        {
            using (var form = new FormSeleccionarImportador())
            {
                var resultado = form.ShowDialog();
                importador = form.ImportadorSeleccionado;
                return resultado;
            }
        }

        public FormSeleccionarImportador()
        {
            InitializeComponent();
        }

        private void FormSeleccionarImportador_Load(object sender, EventArgs e)
        {
            try
            {
                gridImportadores.DataSource = AccesoDatos.BuscarImportadores();
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.Logger.Error("Error al buscar importadores", ex);
                MessageBox.Show("Hubo un error al buscar los importadores: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Aceptar(object sender, EventArgs e)
        {
            if (gridImportadores.CurrentRow == null)
            {
                return;
            }
            ImportadorSeleccionado = (clientes)gridImportadores.CurrentRow.DataBoundItem;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.gridImportadores = new DataGridView();
            this.btnAceptar = new Button();
            this.btnCancelar = new Button();
            this.SuspendLayout();
            this.gridImportadores.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridImportadores.Location = new Point(12, 12);
            this.gridImportadores.Name = "gridImportadores";
            this.gridImportadores.Size = new Size(660, 300);
            this.gridImportadores.ReadOnly = true;
            this.gridImportadores.AllowUserToAddRows = false;
            this.gridImportadores.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridImportadores.MultiSelect = false;
            this.gridImportadores.CellDoubleClick += (s, e) => Aceptar(s, e);
            this.btnAceptar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAceptar.Location = new Point(466, 322);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(100, 27);
            this.btnAceptar.Text = "Seleccionar";
            this.btnAceptar.Click += new EventHandler(this.Aceptar);
            this.btnCancelar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancelar.DialogResult = DialogResult.Cancel;
            this.btnCancelar.Location = new Point(572, 322);
            this.btnCancelar.Size = new Size(100, 27);
            this.btnCancelar.Text = "Cancelar";
            this.AcceptButton = this.btnAceptar;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new Size(684, 361);
            this.Controls.Add(this.gridImportadores);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.btnCancelar);
            this.Name = "FormSeleccionarImportador";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Seleccionar importador - " + Program.NombrePrograma;
            this.Load += new EventHandler(this.FormSeleccionarImportador_Load);
            this.ResumeLayout(false);
        }
    }
}

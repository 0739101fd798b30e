using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Privenex.MOA.Web.HtmlTag;

namespace privenex.simi.cliente.UserControls
{
    /// <summary>
    /// Segundo paso del envio a AFIP: CUIT solicitante y tipo de empresa de la solicitud de contacto.
    /// Sin seleccion, CuitSeleccionado y TipoEmpresaSeleccionado valen null.
    /// </summary>
    public class AfipEtapa1 : UserControlConPantallaCargando
    {
        private Label lblCuit;
        private Label lblTipoEmpresa;
        private ComboBox cboCuit;
        private ComboBox cboTipoEmpresa;
        private Button btnContinuar;

        public event EventHandler Continuar;

        public AfipEtapa1()
        {
            InitializeComponent();
        }

        public void CargarCuits(List<ItemOptionSelec> cuits)
        {
            Cargar(cboCuit, cuits);
        }

        public void CargarTiposEmpresa(List<ItemOptionSelec> tiposEmpresa)
        {
            Cargar(cboTipoEmpresa, tiposEmpresa);
        }

        /// <summary>
        /// Carga las opciones de la pagina; queda elegida la que la pagina trae marcada, si hay.
        /// </summary>
        private static void Cargar(ComboBox combo, List<ItemOptionSelec> items)
        {
            combo.Items.Clear();
            if (items == null) return;
            combo.Items.AddRange(items.ToArray());
            combo.SelectedItem = items.FirstOrDefault(i => i.Selected);
        }

        /// <summary>
        /// Asignar un CUIT que no esta en la lista deja el combo sin seleccion.
        /// </summary>
        public string CuitSeleccionado
        {
            get { return ((ItemOptionSelec)cboCuit.SelectedItem)?.Value; }
            set { cboCuit.SelectedItem = cboCuit.Items.Cast<ItemOptionSelec>().FirstOrDefault(i => i.Value == value); }
        }

        public string TipoEmpresaSeleccionado
        {
            get { return ((ItemOptionSelec)cboTipoEmpresa.SelectedItem)?.Value; }
        }

        private void btnContinuar_Click(object sender, EventArgs e)
        {
            if (CuitSeleccionado == null || TipoEmpresaSeleccionado == null)
            {
                MessageBox.Show("Seleccione el CUIT y el tipo de empresa", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (Continuar != null)
            {
                Continuar(sender, e);
            }
        }

        private void InitializeComponent()
        {
            this.lblCuit = new Label();
            this.lblTipoEmpresa = new Label();
            this.cboCuit = new ComboBox();
            this.cboTipoEmpresa = new ComboBox();
            this.btnContinuar = new Button();
            this.SuspendLayout();
            this.lblCuit.Location = new System.Drawing.Point(3, 6);
            this.lblCuit.Size = new System.Drawing.Size(95, 20);
            this.lblCuit.Text = "CUIT";
            this.cboCuit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboCuit.Location = new System.Drawing.Point(104, 3);
            this.cboCuit.Name = "cboCuit";
            this.cboCuit.Size = new System.Drawing.Size(265, 21);
            this.cboCuit.TabIndex = 0;
            this.lblTipoEmpresa.Location = new System.Drawing.Point(3, 33);
            this.lblTipoEmpresa.Size = new System.Drawing.Size(95, 20);
            this.lblTipoEmpresa.Text = "Tipo de empresa";
            this.cboTipoEmpresa.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTipoEmpresa.Location = new System.Drawing.Point(104, 30);
            this.cboTipoEmpresa.Name = "cboTipoEmpresa";
            this.cboTipoEmpresa.Size = new System.Drawing.Size(265, 21);
            this.cboTipoEmpresa.TabIndex = 1;
            this.btnContinuar.Location = new System.Drawing.Point(269, 59);
            this.btnContinuar.Name = "btnContinuar";
            this.btnContinuar.Size = new System.Drawing.Size(100, 27);
            this.btnContinuar.TabIndex = 2;
            this.btnContinuar.Text = "Continuar";
            this.btnContinuar.Click += new EventHandler(this.btnContinuar_Click);
            this.Controls.Add(this.lblCuit);
            this.Controls.Add(this.cboCuit);
            this.Controls.Add(this.lblTipoEmpresa);
            this.Controls.Add(this.cboTipoEmpresa);
            this.Controls.Add(this.btnContinuar);
            this.Name = "AfipEtapa1";
            this.Size = new System.Drawing.Size(374, 91);
            this.ResumeLayout(false);
        }
    }
}

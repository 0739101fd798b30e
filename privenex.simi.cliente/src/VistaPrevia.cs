using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace privenex.simi.cliente
{
    /// <summary>
    /// Ventana unica de vista previa del PDF generado: muestra el archivo y lo abre con el visor de PDF
    /// del sistema. Con VistaPreviaHabilitada en "0" no se muestra.
    /// </summary>
    public class VistaPrevia : Form
    {
        private static VistaPrevia instancia;

        private Label lblArchivo;
        private Button btnAbrir;
        private Button btnCerrar;
        private string pathArchivo;

        public static VistaPrevia Get()
        {
            if (instancia == null || instancia.IsDisposed)
            {
                instancia = new VistaPrevia();
            }
            return instancia;
        }

        private VistaPrevia()
        {
            InitializeComponent();
        }

        public string PathArchivo
        {
            get { return pathArchivo; }
        }

        /// <param name="despacho">Despacho del PDF, o null para un PDF temporal.</param>
        public void MostrarVistaPrevia(string despacho, string path)
        {
            if (!new AppConfig().VistaPreviaHabilitada)
            {
                return;
            }
            pathArchivo = path;
            this.Text = "Vista previa" + (despacho == null ? "" : " de " + despacho) + " - " + Program.NombrePrograma;
            lblArchivo.Text = path;
            if (!Visible)
            {
                Show();
            }
            Activate();
        }

        private void btnAbrir_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(new ProcessStartInfo(pathArchivo) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.Logger.Error("Error al abrir el pdf " + pathArchivo, ex);
                MessageBox.Show("No se pudo abrir el PDF: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.lblArchivo = new Label();
            this.btnAbrir = new Button();
            this.btnCerrar = new Button();
            this.SuspendLayout();
            this.lblArchivo.Location = new Point(12, 12);
            this.lblArchivo.Size = new Size(460, 40);
            this.lblArchivo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btnAbrir.Location = new Point(266, 62);
            this.btnAbrir.Size = new Size(100, 27);
            this.btnAbrir.Text = "Abrir PDF";
            this.btnAbrir.Click += new EventHandler(this.btnAbrir_Click);
            this.btnCerrar.Location = new Point(372, 62);
            this.btnCerrar.Size = new Size(100, 27);
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.Click += (s, e) => Close();
            this.ClientSize = new Size(484, 101);
            this.Controls.Add(this.lblArchivo);
            this.Controls.Add(this.btnAbrir);
            this.Controls.Add(this.btnCerrar);
            this.Name = "VistaPrevia";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}

using System;
using System.Windows.Forms;

namespace privenex.simi.cliente.UserControls
{
    /// <summary>
    /// Ultimo paso del envio a AFIP: SIMI, PDF del anexo, PDF adicional y observaciones que se suben.
    /// </summary>
    public class AfipEtapa3 : UserControlConPantallaCargando
    {
        private Campo campoSimi;
        private Campo campoArchivoPdf;
        private Campo campoArchivoPdfAdicional;
        private Campo campoObservaciones;
        private Button btnEnviar;

        public event EventHandler Enviar;

        public AfipEtapa3()
        {
            InitializeComponent();
        }

        public string SIMI
        {
            get { return campoSimi.TextoTextBox; }
            set { campoSimi.TextoTextBox = value; }
        }

        public string ArchivoPDF
        {
            get { return campoArchivoPdf.TextoTextBox; }
            set { campoArchivoPdf.TextoTextBox = value; }
        }

        public string ArchivoPDFAdicional
        {
            get { return campoArchivoPdfAdicional.TextoTextBox; }
            set { campoArchivoPdfAdicional.TextoTextBox = value; }
        }

        public string Observaciones
        {
            get { return campoObservaciones.TextoTextBox; }
            set { campoObservaciones.TextoTextBox = value; }
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            if (Enviar != null)
            {
                Enviar(sender, e);
            }
        }

        private void InitializeComponent()
        {
            this.campoSimi = new Campo("SIMI");
            this.campoArchivoPdf = new Campo("Archivo PDF");
            this.campoArchivoPdfAdicional = new Campo("PDF adicional");
            this.campoObservaciones = new Campo("Observaciones");
            this.btnEnviar = new Button();
            this.SuspendLayout();
            this.campoSimi.Location = new System.Drawing.Point(3, 3);
            this.campoSimi.Width = 378;
            this.campoSimi.TabIndex = 0;
            this.campoArchivoPdf.Location = new System.Drawing.Point(3, 30);
            this.campoArchivoPdf.Width = 378;
            this.campoArchivoPdf.SoloLectura = true;
            this.campoArchivoPdf.TabIndex = 1;
            this.campoArchivoPdfAdicional.Location = new System.Drawing.Point(3, 57);
            this.campoArchivoPdfAdicional.Width = 378;
            this.campoArchivoPdfAdicional.SoloLectura = true;
            this.campoArchivoPdfAdicional.TabIndex = 2;
            this.campoObservaciones.Location = new System.Drawing.Point(3, 84);
            this.campoObservaciones.Width = 378;
            this.campoObservaciones.Multilinea = true;
            this.campoObservaciones.TabIndex = 3;
            this.btnEnviar.Location = new System.Drawing.Point(281, 166);
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Size = new System.Drawing.Size(100, 27);
            this.btnEnviar.TabIndex = 4;
            this.btnEnviar.Text = "Enviar";
            this.btnEnviar.Click += new EventHandler(this.btnEnviar_Click);
            this.Controls.Add(this.campoSimi);
            this.Controls.Add(this.campoArchivoPdf);
            this.Controls.Add(this.campoArchivoPdfAdicional);
            this.Controls.Add(this.campoObservaciones);
            this.Controls.Add(this.btnEnviar);
            this.Name = "AfipEtapa3";
            this.Size = new System.Drawing.Size(384, 199);
            this.ResumeLayout(false);
        }
    }
}

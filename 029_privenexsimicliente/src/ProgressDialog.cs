using System;
using System.Drawing;
using System.Windows.Forms;

namespace privenex.simi.cliente
{
    /// <summary>
    /// Dialogo con un mensaje y una barra de progreso, mientras se espera una tarea.
    /// </summary>
    public class ProgressDialog : Form
    {
        private ProgressBar progressBar1;
        private Label label1;

        public ProgressDialog(string texto, FormStartPosition posicion)
        {
            this.InitializeComponent();
            this.label1.Text = texto;
            this.StartPosition = posicion;
        }

        /// <summary>
        /// Marquee mientras no se sabe cuanto falta; se puede llamar desde cualquier hilo una vez
        /// creado el dialogo.
        /// </summary>
        public void SetIndeterminado(bool esIndeterminado)
        {
            var estilo = esIndeterminado ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
            if (this.progressBar1.InvokeRequired)
                this.progressBar1.BeginInvoke(new Action(() => this.progressBar1.Style = estilo));
            else
                this.progressBar1.Style = estilo;
        }

        private void InitializeComponent()
        {
            this.progressBar1 = new ProgressBar();
            this.label1 = new Label();
            this.SuspendLayout();
            this.progressBar1.Location = new Point(12, 41);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(268, 23);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Text = "Espere...";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(292, 76);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressDialog";
            this.ShowInTaskbar = false;
            this.Text = Program.NombrePrograma;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

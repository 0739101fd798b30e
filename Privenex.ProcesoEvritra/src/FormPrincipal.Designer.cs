namespace Privenex.ProcesoEvritra {
    partial class FormPrincipal {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.panel2 = new System.Windows.Forms.Panel();
            this.pantallaPrincipal1 = new Privenex.ControlesPersonalisados.PantallaPrincipal();
            this.pantallaCaratula1 = new Privenex.ControlesPersonalisados.PantallaCaratula();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.pantallaPrincipal1);
            this.panel2.Controls.Add(this.pantallaCaratula1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(749, 397);
            this.panel2.TabIndex = 2;
            // 
            // pantallaPrincipal1
            // 
            this.pantallaPrincipal1.AutoScroll = true;
            this.pantallaPrincipal1.AutoSize = true;
            this.pantallaPrincipal1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pantallaPrincipal1.BackColor = System.Drawing.SystemColors.Control;
            this.pantallaPrincipal1.DataSourceGrillaCaratulas = null;
            this.pantallaPrincipal1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pantallaPrincipal1.Location = new System.Drawing.Point(0, 0);
            this.pantallaPrincipal1.Name = "pantallaPrincipal1";
            this.pantallaPrincipal1.Size = new System.Drawing.Size(749, 397);
            this.pantallaPrincipal1.TabIndex = 7;
            // 
            // pantallaCaratula1
            // 
            this.pantallaCaratula1.AutoSize = true;
            this.pantallaCaratula1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pantallaCaratula1.BackColor = System.Drawing.SystemColors.Control;
            this.pantallaCaratula1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pantallaCaratula1.Location = new System.Drawing.Point(0, 0);
            this.pantallaCaratula1.Name = "pantallaCaratula1";
            this.pantallaCaratula1.nroInterno = null;
            this.pantallaCaratula1.Size = new System.Drawing.Size(749, 397);
            this.pantallaCaratula1.TabIndex = 5;
            this.pantallaCaratula1.Texto = "Caratula numero Caratula numero Caratula numero";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Archivos Proceso Evritra|*.evritra";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Archivos Proceso Evritra|*.evritra";
            // 
            // FormPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(749, 397);
            this.Controls.Add(this.panel2);
            this.Name = "FormPrincipal";
            this.Text = "Proceso Evritra";
            this.Load += new System.EventHandler(this.FormPrincipal_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel2;
        private Privenex.ControlesPersonalisados.PantallaPrincipal pantallaPrincipal1;
        private Privenex.ControlesPersonalisados.PantallaCaratula pantallaCaratula1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}

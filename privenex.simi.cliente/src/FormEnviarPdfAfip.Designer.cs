using privenex.simi.cliente.UserControls;

namespace privenex.simi.cliente
{
    partial class FormEnviarPdfAfip
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.loginAfip = new LoginAfip();
            this.afipEtapa1 = new AfipEtapa1();
            this.afipEtapa3 = new AfipEtapa3();
            this.SuspendLayout();
            // 
            // loginAfip
            // 
            this.loginAfip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.loginAfip.Location = new System.Drawing.Point(181, 135);
            this.loginAfip.Name = "loginAfip";
            this.loginAfip.Size = new System.Drawing.Size(344, 97);
            this.loginAfip.TabIndex = 0;
            // 
            // afipEtapa1
            // 
            this.afipEtapa1.Size = new System.Drawing.Size(374, 91);
            this.afipEtapa1.Location = new System.Drawing.Point(181, 135);
            this.afipEtapa1.Name = "afipEtapa1";
            this.afipEtapa1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.afipEtapa1.TabIndex = 1;
            //
            // afipEtapa3
            //
            this.afipEtapa3.Size = new System.Drawing.Size(384, 199);
            this.afipEtapa3.ArchivoPDF = "";
            this.afipEtapa3.Location = new System.Drawing.Point(171, 89);
            this.afipEtapa3.Name = "afipEtapa3";
            this.afipEtapa3.SIMI = "";
            this.afipEtapa3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.afipEtapa3.TabIndex = 3;
            // 
            // FormEnviarPdfAfip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 398);
            this.Controls.Add(this.afipEtapa3);
            this.Controls.Add(this.afipEtapa1);
            this.Controls.Add(this.loginAfip);
            this.Name = "FormEnviarPdfAfip";
            this.ShowInTaskbar = false;
            this.Text = "Enviar a AFIP";
            this.Load += new System.EventHandler(this.FormEnviarPdfAfip_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private LoginAfip loginAfip;
        private AfipEtapa1 afipEtapa1;
        private AfipEtapa3 afipEtapa3;
    }
}

namespace GarneRen.General.Controles
{
    partial class ctrlNumeroCirculo
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCirculo = new GarneRen.FontAwesome.IconButton();
            this.lblNumero = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.btnCirculo)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCirculo
            // 
            this.btnCirculo.ActiveColor = System.Drawing.Color.SteelBlue;
            this.btnCirculo.BackColor = System.Drawing.Color.Transparent;
            this.btnCirculo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCirculo.IconType = GarneRen.FontAwesome.IconType.Circle;
            this.btnCirculo.InActiveColor = System.Drawing.Color.SteelBlue;
            this.btnCirculo.Location = new System.Drawing.Point(-2, -2);
            this.btnCirculo.Name = "btnCirculo";
            this.btnCirculo.Size = new System.Drawing.Size(46, 49);
            this.btnCirculo.TabIndex = 3;
            this.btnCirculo.TabStop = false;
            this.btnCirculo.ToolTipText = null;
            // 
            // lblNumero
            // 
            this.lblNumero.AutoSize = true;
            this.lblNumero.BackColor = System.Drawing.Color.SteelBlue;
            this.lblNumero.Font = new System.Drawing.Font("Microsoft JhengHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumero.ForeColor = System.Drawing.Color.White;
            this.lblNumero.Location = new System.Drawing.Point(10, 7);
            this.lblNumero.Name = "lblNumero";
            this.lblNumero.Size = new System.Drawing.Size(21, 24);
            this.lblNumero.TabIndex = 4;
            this.lblNumero.Text = "1";
            // 
            // ctrlNumeroCirculo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblNumero);
            this.Controls.Add(this.btnCirculo);
            this.Name = "ctrlNumeroCirculo";
            this.Size = new System.Drawing.Size(42, 38);
            ((System.ComponentModel.ISupportInitialize)(this.btnCirculo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FontAwesome.IconButton btnCirculo;
        private System.Windows.Forms.Label lblNumero;
    }
}

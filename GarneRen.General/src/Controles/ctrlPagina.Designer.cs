namespace GarneRen.General.Controles
{
    partial class ctrlPagina
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.iconButtonPagina = new GarneRen.FontAwesome.IconButton();
            this.lblPagina = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.iconButtonPagina)).BeginInit();
            this.SuspendLayout();
            // 
            // iconButtonPagina
            // 
            this.iconButtonPagina.ActiveColor = System.Drawing.Color.LightSteelBlue;
            this.iconButtonPagina.BackColor = System.Drawing.Color.Transparent;
            this.iconButtonPagina.Cursor = System.Windows.Forms.Cursors.Hand;
            this.iconButtonPagina.IconType = GarneRen.FontAwesome.IconType.Circle;
            this.iconButtonPagina.InActiveColor = System.Drawing.Color.SteelBlue;
            this.iconButtonPagina.Location = new System.Drawing.Point(0, 0);
            this.iconButtonPagina.Name = "iconButtonPagina";
            this.iconButtonPagina.Size = new System.Drawing.Size(42, 45);
            this.iconButtonPagina.TabIndex = 0;
            this.iconButtonPagina.TabStop = false;
            this.iconButtonPagina.ToolTipText = null;
            this.iconButtonPagina.Click += new System.EventHandler(this.iconButtonPagina_Click);
            this.iconButtonPagina.MouseLeave += new System.EventHandler(this.iconButtonPagina_MouseLeave);
            this.iconButtonPagina.MouseMove += new System.Windows.Forms.MouseEventHandler(this.iconButtonPagina_MouseMove);
            // 
            // lblPagina
            // 
            this.lblPagina.BackColor = System.Drawing.Color.SteelBlue;
            this.lblPagina.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPagina.Font = new System.Drawing.Font("Microsoft JhengHei", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPagina.ForeColor = System.Drawing.Color.White;
            this.lblPagina.Location = new System.Drawing.Point(8, 12);
            this.lblPagina.Name = "lblPagina";
            this.lblPagina.Size = new System.Drawing.Size(25, 15);
            this.lblPagina.TabIndex = 1;
            this.lblPagina.Text = "139";
            this.lblPagina.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPagina.Click += new System.EventHandler(this.lblPagina_Click);
            this.lblPagina.MouseLeave += new System.EventHandler(this.lblPagina_MouseLeave);
            this.lblPagina.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblPagina_MouseMove);
            // 
            // ctrlPagina
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblPagina);
            this.Controls.Add(this.iconButtonPagina);
            this.Name = "ctrlPagina";
            this.Size = new System.Drawing.Size(42, 38);
            this.MouseLeave += new System.EventHandler(this.ctrlPagina_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.iconButtonPagina)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private GarneRen.FontAwesome.IconButton iconButtonPagina;
        private System.Windows.Forms.Label lblPagina;
    }
}

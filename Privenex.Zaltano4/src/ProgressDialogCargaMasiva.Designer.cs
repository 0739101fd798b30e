namespace Privenex.Zaltano4
{
	partial class ProgressDialogCargaMasiva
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.lblTexto = new System.Windows.Forms.Label();
			this.btnCancelar = new System.Windows.Forms.Button();
			this.lblCantidadProcesados = new System.Windows.Forms.Label();
			this.lblTiempoTotal = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// progressBar1
			// 
			this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar1.Location = new System.Drawing.Point(12, 41);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(268, 23);
			this.progressBar1.TabIndex = 0;
			// 
			// lblTexto
			// 
			this.lblTexto.AutoSize = true;
			this.lblTexto.Location = new System.Drawing.Point(13, 13);
			this.lblTexto.Name = "lblTexto";
			this.lblTexto.Size = new System.Drawing.Size(49, 13);
			this.lblTexto.TabIndex = 1;
			this.lblTexto.Text = "Espere...";
			this.lblTexto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnCancelar
			// 
			this.btnCancelar.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.btnCancelar.Location = new System.Drawing.Point(76, 108);
			this.btnCancelar.Name = "btnCancelar";
			this.btnCancelar.Size = new System.Drawing.Size(136, 23);
			this.btnCancelar.TabIndex = 3;
			this.btnCancelar.Text = "Cancelar";
			this.btnCancelar.UseVisualStyleBackColor = true;
			this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
			// 
			// lblCantidadProcesados
			// 
			this.lblCantidadProcesados.AutoSize = true;
			this.lblCantidadProcesados.Location = new System.Drawing.Point(13, 71);
			this.lblCantidadProcesados.Name = "lblCantidadProcesados";
			this.lblCantidadProcesados.Size = new System.Drawing.Size(35, 13);
			this.lblCantidadProcesados.TabIndex = 4;
			this.lblCantidadProcesados.Text = "label2";
			// 
			// lblTiempoTotal
			// 
			this.lblTiempoTotal.AutoSize = true;
			this.lblTiempoTotal.Location = new System.Drawing.Point(13, 88);
			this.lblTiempoTotal.Name = "lblTiempoTotal";
			this.lblTiempoTotal.Size = new System.Drawing.Size(35, 13);
			this.lblTiempoTotal.TabIndex = 5;
			this.lblTiempoTotal.Text = "label3";
			// 
			// timer1
			// 
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// ProgressDialogCargaMasiva
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 143);
			this.ControlBox = false;
			this.Controls.Add(this.lblTiempoTotal);
			this.Controls.Add(this.lblCantidadProcesados);
			this.Controls.Add(this.btnCancelar);
			this.Controls.Add(this.lblTexto);
			this.Controls.Add(this.progressBar1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressDialogCargaMasiva";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProgressDialog_FormClosed);
			this.Shown += new System.EventHandler(this.ProgressDialogCargaMasiva_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Label lblTexto;
		private System.Windows.Forms.Button btnCancelar;
		private System.Windows.Forms.Label lblCantidadProcesados;
		private System.Windows.Forms.Label lblTiempoTotal;
		private System.Windows.Forms.Timer timer1;
	}
}

/*
 * A small fixed dialog with a message label and a progress bar that any thread can update. Callers
 * set the range with SetMaximo, then push values through ActualizarProgressBar. When the total is
 * unknown, SetIndeterminado switches the bar to a marquee. Each setter checks InvokeRequired and,
 * when called off the UI thread, posts the change with BeginInvoke instead of touching the control
 * directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Privenex.ProcesoSelderix
{
    public class ProgressDialog : Form
    {
        private IContainer components;

        private ProgressBar progressBar1;

        private Label labelMensaje;

        public ProgressDialog()
        {
            this.InitializeComponent();
            this.labelMensaje.Text = "Espere...";
        }

        public ProgressDialog(string texto, FormStartPosition posicion)
        {
            this.InitializeComponent();
            this.labelMensaje.Text = texto;
            base.StartPosition = posicion;
        }

        public void SetMaximo(int maximo)
        {
            // BeginInvoke returns without waiting, so the new range may not be applied yet when
            // this method returns. Changes posted from one thread still run in the order they were
            // posted.
            if (this.progressBar1.InvokeRequired)
            {
                this.progressBar1.BeginInvoke(new Action(() =>
                {
                    this.progressBar1.Minimum = 0;
                    this.progressBar1.Maximum = maximo;
                }));
            }
            else
            {
                this.progressBar1.Minimum = 0;
                this.progressBar1.Maximum = maximo;
            }
        }

        public void ActualizarProgressBar(int valor)
        {
            if (this.progressBar1.InvokeRequired)
            {
                this.progressBar1.BeginInvoke(new Action(() =>
                {
                    // Value must lie between Minimum and Maximum, or ProgressBar throws
                    // ArgumentOutOfRangeException. For example, after SetMaximo(100) the valid
                    // values are 0 to 100.
                    this.progressBar1.Value = valor;
                }));
            }
            else
            {
                this.progressBar1.Value = valor;
            }
        }

        public void SetIndeterminado(bool esIndeterminado)
        {
            if (esIndeterminado)
            {
                if (this.progressBar1.InvokeRequired)
                    this.progressBar1.BeginInvoke(new Action(() =>
                    {
                        // In Marquee style the bar animates continuously and does not show Value.
                        this.progressBar1.Style = ProgressBarStyle.Marquee;
                    }));
                else
                    this.progressBar1.Style = ProgressBarStyle.Marquee;
            }
            else
            {
                if (this.progressBar1.InvokeRequired)
                    this.progressBar1.BeginInvoke(new Action(() =>
                    {
                        this.progressBar1.Style = ProgressBarStyle.Blocks;
                    }));
                else
                    this.progressBar1.Style = ProgressBarStyle.Blocks;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.progressBar1 = new ProgressBar();
            this.labelMensaje = new Label();
            base.SuspendLayout();
            this.progressBar1.Location = new Point(12, 41);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(268, 23);
            this.progressBar1.TabIndex = 0;
            this.labelMensaje.AutoSize = true;
            this.labelMensaje.Location = new Point(13, 13);
            this.labelMensaje.Name = "labelMensaje";
            this.labelMensaje.Size = new Size(49, 13);
            this.labelMensaje.TabIndex = 1;
            this.labelMensaje.Text = "Espere...";
            this.labelMensaje.TextAlign = ContentAlignment.MiddleLeft;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(292, 76);
            base.ControlBox = false;
            base.Controls.Add(this.labelMensaje);
            base.Controls.Add(this.progressBar1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ProgressDialog";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}

/*
 * A bulk-load progress dialog with a bar, an "n de max" count, an elapsed-time label and a
 * Cancelar button. Its setters may be called from worker threads, and each one posts its UI change
 * with BeginInvoke when needed. The timer starts when the dialog is shown and stops when it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace Privenex.Zaltano4
{
	public partial class ProgressDialogCargaMasiva : Form
	{
		private TimeSpan tiempo = TimeSpan.Zero;

		public ProgressDialogCargaMasiva()
		{
			InitializeComponent();
			lblTexto.Text = "Espere...";
			lblTiempoTotal.Text = tiempo.ToString("g");
		}
		public ProgressDialogCargaMasiva(string texto, FormStartPosition posicion = FormStartPosition.CenterScreen)
		{
			InitializeComponent();
			lblTexto.Text = texto;
			StartPosition = posicion;
			lblTiempoTotal.Text = tiempo.ToString("g");
		}
		public event EventHandler<System.ComponentModel.CancelEventArgs> EventoClickCancelar;

		public void SetTexto(string texto)
		{
			if (lblTexto.InvokeRequired)
				lblTexto.BeginInvoke((Action)(() => { lblTexto.Text = texto; }));
			else
				lblTexto.Text = texto;
		}
		public void SetMaximo(int maximo)
		{
			Action action = () =>
			{
				progressBar1.Minimum = 0;
				progressBar1.Maximum = maximo;
				lblCantidadProcesados.Text = $"{progressBar1.Value} de {maximo}";
			};

			if (progressBar1.InvokeRequired)
				progressBar1.BeginInvoke(action);
			else
				action();
		}
		/// <summary>
		/// valor must lie between 0 and the maximum from SetMaximo, or ProgressBar.Value throws.
		/// For example, 37 with a maximum of 120 shows "37 de 120".
		/// </summary>
		public void ActualizarProgressBar(int valor)
		{
			Action action = () =>
			{
				progressBar1.Value = valor;
				lblCantidadProcesados.Text = $"{progressBar1.Value} de {progressBar1.Maximum}";
			};

			if (progressBar1.InvokeRequired)
				progressBar1.BeginInvoke(action);
			else
				action();
		}
		public void Cerrar()
		{
			if (progressBar1.InvokeRequired)
				progressBar1.BeginInvoke((Action)(() => { Close(); }));
			else
				Close();
		}
		private void ProgressDialog_FormClosed(object sender, FormClosedEventArgs e)
		{
			timer1.Enabled = false;
		}
		/// <summary>
		/// A handler may set Cancel to true to keep the dialog open; otherwise DialogResult.Cancel
		/// is set, which closes the dialog when it was shown with ShowDialog.
		/// </summary>
		private void btnCancelar_Click(object sender, EventArgs e)
		{
			if (EventoClickCancelar == null)
				DialogResult = DialogResult.Cancel;
			else
			{
				var args = new System.ComponentModel.CancelEventArgs(false);
				EventoClickCancelar(this, args);
				if (args.Cancel == false)
					DialogResult = DialogResult.Cancel;
			}
		}

		private void ProgressDialogCargaMasiva_Shown(object sender, EventArgs e)
		{
			ActiveControl = null;
			timer1.Enabled = true;
		}

		/// <summary>
		/// Elapsed time grows by one interval per tick rather than being read from a clock; the "g"
		/// format gives, for example, 0:01:05.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			tiempo += TimeSpan.FromMilliseconds(timer1.Interval);
			lblTiempoTotal.Text = tiempo.ToString("g");
		}
	}
}

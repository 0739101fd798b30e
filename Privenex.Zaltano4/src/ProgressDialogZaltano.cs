/*
 * Creates progress dialogs whose cancel button shares one confirmation handler. Each factory
 * builds the dialog, hooks the handler and returns the dialog. The handler either triggers the
 * program-wide cancellation or refuses the click.
 */
using Privenex.ControlesPersonalisados;
using System.ComponentModel;
using System.Windows.Forms;

namespace Privenex.Zaltano4
{
	class ProgressDialogZaltano
	{
		public static ProgressDialogCancelable CrearProgressDialog(string texto, FormStartPosition formStartPosition = FormStartPosition.CenterScreen)
		{
			var progressDialog = new ProgressDialogCancelable(texto, formStartPosition)
			{
				TextoBoton = "Cancelar operación"
			};

			progressDialog.EventoClickCancelar += ProgressDialog_EventoClickCancelar;

			return progressDialog;
		}

		public static ProgressDialogCargaMasiva CrearProgressDialogCargaMasiva(string texto, FormStartPosition formStartPosition = FormStartPosition.CenterScreen)
		{
			var progressDialog = new ProgressDialogCargaMasiva(texto, formStartPosition);

			progressDialog.EventoClickCancelar += ProgressDialog_EventoClickCancelar;

			return progressDialog;
		}

		static void ProgressDialog_EventoClickCancelar(object sender, CancelEventArgs e)
		{
			// Button2 makes No the default, so pressing Enter declines the cancellation.
			if(MessageBox.Show("Cancelar la operación en este momento puede generar perdida de datos e impedir que otros usuarios modifiquen caratulas. ¿Está seguro que desea cancelar?","",MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				Program.Cancelacion.Cancelar();
			}
			else
			{
				// Answering No sets Cancel, so the event args tell the dialog that the cancel was
				// refused.
				e.Cancel = true;
			}
		}
    }
}

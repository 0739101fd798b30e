using System;
using System.Windows.Forms;
using Privenex.Util.Log;

namespace privenex.simi.cliente
{
    /// <summary>
    /// Runs a progress dialog as the first main form and replaces it with FormPrincipal once the database
    /// is initialised.
    /// </summary>
    public class CustomApplicationContext : ApplicationContext
    {
        ProgressDialog dialog;

        bool error;
        public CustomApplicationContext()
        {
            this.dialog = new ProgressDialog("Espere mientras se inicia la aplicacion...", FormStartPosition.CenterScreen);
            dialog.Load += dialog_Load;
            dialog.SetIndeterminado(true);
            MainForm = dialog;
        }

        void dialog_Load(object sender, EventArgs e)
        {
            // Initialisation runs off the UI thread so the indeterminate dialog keeps animating.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                try
                {
                    DA.AccesoDatosAplicacion.Inicializar();
                }
                catch (Exception exc)
                {
                    // Marks failure so closing the dialog ends the application instead of opening
                    // FormPrincipal.
                    error = true;
                    Logger.Fatal("Error al conectarse con base de datos", exc);
                    MessageBox.Show("Error al conectarse con la base de datos de la aplicacion: " + exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                // The dialog must be closed on its own UI thread, hence BeginInvoke from the
                // background task.
                dialog.BeginInvoke(new Action(() =>
                {
                    dialog.Close();
                }));
            });

        }

        protected override void OnMainFormClosed(object sender, EventArgs e)
        {
            // Closing the dialog swaps in FormPrincipal as the new main form; any other close, or a failed
            // start, exits the message loop.
            if (!error && sender == dialog)
            {
                MainForm = new FormPrincipal();
                MainForm.Show();
            }
            else
            {
                base.OnMainFormClosed(sender, e);
            }
        }



    }
}

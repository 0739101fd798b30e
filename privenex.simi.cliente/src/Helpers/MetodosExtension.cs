using System;
using System.Configuration;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace privenex.simi.cliente
{
    public static class MetodosExtension
    {
        /// <summary>
        /// Valor de una clave de appSettings, o null cuando la clave no esta en el archivo.
        /// </summary>
        public static string GetValueSafely(this KeyValueConfigurationElement elemento)
        {
            return elemento == null ? null : elemento.Value;
        }

        /// <summary>
        /// Desde el hilo de la interfaz ejecuta la accion en el momento; desde otro hilo la encola en
        /// el hilo del control y vuelve sin esperar.
        /// </summary>
        public static void BeginInvoke(this Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                control.BeginInvoke((Delegate)action);
            }
            else
            {
                action.Invoke();
            }
        }

        /// <summary>
        /// Muestra un ProgressDialog y deshabilita el formulario mientras espera la tarea, que ya viene
        /// iniciada; al terminar (bien o con error) cierra el dialogo y vuelve a habilitar el formulario.
        /// </summary>
        public static async Task<T> EjecutarConProgressDialog<T>(this Form form, string mensaje, Task<T> task)
        {
            var progressDialog = new ProgressDialog(mensaje, FormStartPosition.CenterScreen);
            try
            {
                progressDialog.SetIndeterminado(true);
                progressDialog.Show(form);
                form.Enabled = false;
                return await task;
            }
            finally
            {
                progressDialog.Close();
                form.Enabled = true;
                form.Focus();
            }
        }
    }
}

using System;
using System.Windows.Forms;

namespace Privenex.LibreriaProcesoEvritra
{
    /// <summary>
    /// Mensajes al usuario con la ventana dueña dada. Se pueden llamar desde cualquier hilo: el mensaje se muestra en el
    /// hilo de la ventana dueña y la llamada espera la respuesta.
    /// </summary>
    public static class MostrarMensajes
    {
        private static DialogResult Mostrar(Control dueño, string mensaje, string titulo, MessageBoxButtons botones, MessageBoxIcon icono)
        {
            if (dueño != null && dueño.InvokeRequired)
            {
                return (DialogResult)dueño.Invoke(new Func<DialogResult>(() => Mostrar(dueño, mensaje, titulo, botones, icono)));
            }
            return MessageBox.Show(dueño, mensaje, titulo, botones, icono);
        }

        public static void MostrarError(string mensaje, Control dueño)
        {
            Mostrar(dueño, mensaje, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void MostrarError(string mensaje, string detalle, Control dueño)
        {
            Mostrar(dueño, mensaje + Environment.NewLine + Environment.NewLine + detalle, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void MostrarInfo(string mensaje, Control dueño)
        {
            Mostrar(dueño, mensaje, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void MostrarAdvertencia(string mensaje, string titulo, Control dueño)
        {
            Mostrar(dueño, mensaje, titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult MostrarMensajeYesNo(string mensaje, string titulo, Control dueño)
        {
            return Mostrar(dueño, mensaje, titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}

/*
 * Static helpers: a readable byte-size formatter, a filename sanitizer, and four Try overloads.
 * Each Try overload runs an action, logs and shows any failure in a dialog, and returns default
 * instead of rethrowing. The overloads differ only in being sync or async and in whether they
 * return a value. All follow the same order: log, run catchAction, stay silent on cancellation,
 * swap the heading for internal errors, activate the main form, show the dialog, and finally run
 * finallyAction.
 */
using Privenex.ControlesPersonalisados;
using Privenex.Zaltano4.DA;
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Privenex.Zaltano4
{
    public static class Util
    {
        /// <summary>
        /// Matches each of \ / : * ? " &lt; &gt; |, and each match is replaced by an underscore,
        /// e.g. "a/b:c" becomes "a_b_c".
        /// </summary>
        private static readonly Regex regexCaracteresInvalidos = new Regex("[\\\\/:*?\"<>|]");

        private static readonly string[] ByteSizeSuffixes = new string[] { "bytes", "KB", "MB", "GB", "TB", "PB", "EB", "ZB", "YB" };

        /// <summary>
        /// Returns a nice string representation of a byte count, switching between bytes, KB, MB, and GB representations as
        /// appropriate.
        /// </summary>
        public static string DisplayBytes(long value, int decimalPlaces = 1)
        {
            if (value < 0L)
            {
                return "-" + DisplayBytes(-value, decimalPlaces);
            }

            int i = 0;
            decimal dValue = value;
            // The loop compares the rounded value, so a count that would print as 1024.0 moves up
            // a unit. For example, 1048575 bytes is 1023.999 KB, which rounds to 1024.0 and so
            // shows as 1.0 MB, while 1536 gives 1.5 KB. A long holds at most about 8 EB, so i
            // never passes the EB suffix.
            while (Math.Round(dValue, decimalPlaces) >= 1024)
            {
                dValue /= 1024;
                i++;
            }

            return string.Format("{0:n" + decimalPlaces + "} {1}", dValue, ByteSizeSuffixes[i]);
        }

        public static String SanitizarParaNombreArchivo(String str)
        {
            // Null, empty or whitespace-only input is rejected rather than turned into an empty
            // name.
            if (String.IsNullOrWhiteSpace(str))
            {
                throw new ArgumentException("Argumento vacio", nameof(str));
            }
            return regexCaracteresInvalidos.Replace(str, "_");
        }

        public static void Try(Action action,
            string mensajeError = "Error",
            Action catchAction = null,
            Action finallyAction = null)
        {
            try
            {
                action();
            }
            catch (Exception e) when (!(e is SesionPerdidaException))
            {
                Program.Logger.Error(e, mensajeError);

                catchAction?.Invoke();

                // A cancellation is logged and catchAction still runs, but no dialog is shown.
                if (e is TaskCanceledException)
                {
                    return;
                }

                if (e is ErrorInternoException)
                {
                    // Internal errors replace the caller's heading with a fixed generic message;
                    // e.Message is still passed to the dialog.
                    mensajeError = "Hubo un error interno en el sistema. Por favor comuniquese con Ejemplo Soluciones";
                }

                Program.ActivateMainForm();

                MessageBoxConTextbox.Mostrar(mensajeError, e.Message, "Error", MessageBoxIcon.Error);
            }

            finally
            {
                finallyAction?.Invoke();
            }
        }
        public static T Try<T>(Func<T> action,
            string mensajeError = "Error",
            Action catchAction = null,
            Action finallyAction = null)
        {
            try
            {
                return action();
            }
            catch (Exception e) when (!(e is SesionPerdidaException))
            {
                Program.Logger.Error(e, mensajeError);

                catchAction?.Invoke();

                if (e is TaskCanceledException)
                {
                    return default;
                }

                if (e is ErrorInternoException)
                {
                    mensajeError = "Hubo un error interno en el sistema. Por favor comuniquese con Ejemplo Soluciones";
                }

                Program.ActivateMainForm();

                MessageBoxConTextbox.Mostrar(mensajeError, e.Message, "Error", MessageBoxIcon.Error);

                // A failure returns default(T), so for reference types a null result can mean an
                // error as well as a real null.
                return default;
            }
            finally
            {
                finallyAction?.Invoke();
            }
        }
        /// <summary>
        /// This is an extension method on Func&lt;Task&gt;, so a Func&lt;Task&gt; variable can call
        /// .Try(...) directly. Exceptions from the awaited task are handled the same way as in the
        /// synchronous overloads.
        /// </summary>
        public static async Task Try(this Func<Task> action,
            string mensajeError = "Error",
            Action catchAction = null,
            Action finallyAction = null)
        {
            try
            {
                await action();
            }
            catch (Exception e) when (!(e is SesionPerdidaException))
            {
                Program.Logger.Error(e, mensajeError);

                catchAction?.Invoke();

                if (e is TaskCanceledException)
                {
                    return;
                }

                if (e is ErrorInternoException)
                {
                    mensajeError = "Hubo un error interno en el sistema. Por favor comuniquese con Ejemplo Soluciones";
                }

                Program.ActivateMainForm();

                MessageBoxConTextbox.Mostrar(mensajeError, e.Message, "Error", MessageBoxIcon.Error);
            }
            finally
            {
                finallyAction?.Invoke();
            }
        }
        /// <summary>
        /// Metodo util para manejar excepciones en acciones async, asi el control salta automaticamente si ocurrio un error.
        /// </summary>
        public static async Task<T> Try<T>(Func<Task<T>> action,
            string mensajeError = "Error",
            Action catchAction = null,
            Action finallyAction = null)
        {
            try
            {
                return await action();
            }
            catch (Exception e) when (!(e is SesionPerdidaException))
            {
                Program.Logger.Error(e, mensajeError);

                catchAction?.Invoke();

                // Only this overload also treats a plain OperationCanceledException as silent. The
                // other three show a dialog for it, since they test only for
                // TaskCanceledException.
                if (e is TaskCanceledException || e is OperationCanceledException)
                {
                    return default;
                }

                if (e is ErrorInternoException)
                {
                    mensajeError = "Hubo un error interno en el sistema. Por favor comuniquese con Ejemplo Soluciones";
                }

                Program.ActivateMainForm();

                MessageBoxConTextbox.Mostrar(mensajeError, e.Message, "Error", MessageBoxIcon.Error);

                return default;
            }
            finally
            {
                finallyAction?.Invoke();
            }
        }
    }
}

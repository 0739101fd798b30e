using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Privenex.ProcesoSelderix.Tests
{
    /// <summary>
    /// Runs one of the program's screens and drives it from a timer of its UI thread, which keeps ticking inside the modal
    /// dialogs the screen opens, as a user's clicks would arrive. Every screen of the test run uses one UI thread: under
    /// Mono a grid shown on a later UI thread got no rows once another UI thread had shown one.
    /// </summary>
    static class Pantalla
    {
        static readonly BlockingCollection<Action> pantallas = new BlockingCollection<Action>();

        static Pantalla()
        {
            // Mono's file dialogs open in the desktop folder, which a fresh machine lacks, and stop at a message about it.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", System.IO.Path.GetTempPath());
            var hilo = new Thread(() => { foreach (Action correr in pantallas.GetConsumingEnumerable()) correr(); }) { IsBackground = true };
            hilo.SetApartmentState(ApartmentState.STA);
            hilo.Start();
        }

        /// <summary>Shows the form and calls paso every 250 ms until it returns true (then the form closes); fails after 120 s.</summary>
        public static void Correr(Func<Form> crear, Func<Form, bool> paso)
        {
            Exception error = null;
            bool terminado = false;
            var cerrada = new ManualResetEventSlim();
            pantallas.Add(() =>
            {
                try
                {
                    Form form = crear();
                    var limite = DateTime.Now.AddSeconds(120);
                    var timer = new System.Windows.Forms.Timer { Interval = 250 };
                    timer.Tick += (s, e) =>
                    {
                        if (!terminado && error == null && DateTime.Now < limite)
                        {
                            try { terminado = paso(form); }
                            catch (Exception ex) { error = ex; }
                            return;
                        }
                        // The screen ends from its own loop, once the dialogs still open are closed.
                        Form dialogo = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                        if (dialogo != null)
                        {
                            dialogo.BeginInvoke(new Action(dialogo.Close));
                            return;
                        }
                        timer.Stop();
                        form.Close();
                    };
                    form.Shown += (s, e) => timer.Start();
                    Application.Run(form);
                }
                catch (Exception e)
                {
                    error = e;
                }
                finally
                {
                    cerrada.Set();
                }
            });
            Assert.True(cerrada.Wait(TimeSpan.FromSeconds(180)));
            Assert.Null(error);
            Assert.True(terminado, "la pantalla no llegó al final");
        }

        /// <summary>The visible form of that type name (a message box is MessageBoxForm, a file dialog DialogForm), or null.</summary>
        public static Form Abierto(string tipo)
        {
            return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == tipo && f.Visible);
        }

        /// <summary>Closes the open message box or error box (on its own thread) and gives its texts, or null when none is open.</summary>
        public static string CerrarMensaje()
        {
            Form mensaje = Abierto("MessageBoxForm") ?? Abierto("MessageBoxConTextbox");
            if (mensaje == null)
                return null;
            string texto = (string)mensaje.Invoke(new Func<string>(() => mensaje.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(mensaje)
                + string.Join(" ", mensaje.Controls.Cast<Control>().Select(c => c.Text))));
            mensaje.BeginInvoke(new Action(mensaje.Close));
            return texto;
        }

        /// <summary>
        /// In Mono's open file dialog, writes the path and presses Open (or Save); false when no dialog is open. The message
        /// Mono's dialog shows when the folder it opens in is gone (a fresh machine's missing Desktop) is closed first.
        /// </summary>
        public static bool ElegirArchivo(string path)
        {
            Form dialogo = Abierto("DialogForm");
            if (dialogo == null || CerrarMensaje() != null)
                return false;
            object archivo = dialogo.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialogo);
            Func<string, Control> campo = nombre => (Control)typeof(FileDialog).GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(archivo);
            campo("fileNameComboBox").Text = path;
            ((Button)campo("openSaveButton")).PerformClick();
            return true;
        }

        /// <summary>A control or dialog that the screen (or the class it derives from) keeps in a field of its own.</summary>
        public static T Campo<T>(object pantalla, string nombre)
        {
            for (Type tipo = pantalla.GetType(); ; tipo = tipo.BaseType)
            {
                FieldInfo campo = tipo.GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (campo != null)
                    return (T)campo.GetValue(pantalla);
            }
        }

        /// <summary>The button of the screen with that text.</summary>
        public static Button Boton(Control pantalla, string texto)
        {
            return Todos(pantalla).OfType<Button>().Single(b => b.Text == texto);
        }

        static System.Collections.Generic.IEnumerable<Control> Todos(Control padre)
        {
            return padre.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Todos(c)));
        }
    }
}

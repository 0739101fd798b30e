/*
 * Starts the WinForms application with FormPrincipal as the main form, after registering two
 * last-chance exception handlers and configuring log4net from the application configuration. Both
 * handlers unwrap a TypeInitializationException to its inner cause, log it as fatal, tell the user
 * the application must close, and call Application.Exit.
 */
using log4net;
using System;
using System.Threading;
using System.Windows.Forms;

namespace Privenex.ProcesoSelderix
{
    static class Program
    {
        internal static readonly ILog log = LogManager.GetLogger(typeof(Program));

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Both handlers are registered before Application.Run, so exceptions on the UI thread
            // and on other threads each reach a handler.
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            log4net.Config.XmlConfigurator.Configure();

            Application.Run(new FormPrincipal());
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject may be an object that is not an Exception. In that case the generic
            // message is shown and nothing is logged.
            Exception exception = e.ExceptionObject as Exception;
            if (exception != null)
            {
                if (exception is TypeInitializationException)
                    exception = exception.InnerException;

                log.Fatal("Excepcion sin manejar", exception);
                MessageBox.Show("Error. Se debe cerrar la aplicacion: " + exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                MessageBox.Show("Error. Se debe cerrar la aplicacion. No se encontro la excepcion", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            Application.Exit();
        }

        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            Exception exception = e.Exception;
            if (exception is TypeInitializationException)
                exception = exception.InnerException;

            log.Fatal("Excepcion sin manejar", exception);
            MessageBox.Show("Error. Se debe cerrar la aplicacion: " + exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            Application.Exit();
        }
    }
}

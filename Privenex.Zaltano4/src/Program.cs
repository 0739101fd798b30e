/*
 * Starts the WinForms app as a single instance: the first process runs a CustomApplicationContext,
 * and a later one only broadcasts a message asking the open window to show itself. Program also
 * installs global exception handlers and holds the shared logger, the current user and a lazily
 * built MongoDA. Logout clears all three.
 */
using Privenex.Zaltano4.DA;
using System;
using System.Threading;
using System.Windows.Forms;
using Serilog;
using System.Threading.Tasks;
using System.Reflection;
using Privenex.Zaltano4.Properties;
using System.Globalization;
using Serilog.Core;

namespace Privenex.Zaltano4
{
	static class Program
	{
		/// <summary>
		/// Created already owned under a fixed name. The zero-timeout WaitOne in Main succeeds for
		/// the process that created the mutex and fails at once while another instance holds it.
		/// </summary>
		private static Mutex mutex = new Mutex(true, "{C918539E-CFD2-489A-8207-714A0427CB93}");
		private static CustomApplicationContext context;

		public static bool CerrandoSesion { get { return context.CerrandoSesion; } }

		[STAThread]
		static void Main()
		{
			// Built before the instance check because the second-instance branch also logs.
			Logger = new LoggerConfiguration()
			.ReadFrom.AppSettings()
			.CreateLogger();

			if (mutex.WaitOne(TimeSpan.Zero, true))
			{
				// Routes UI-thread exceptions to Application_ThreadException instead of ending the
				// process.
				Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

				Application.ThreadException += Application_ThreadException;
				AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

				//Setup de las propiedades generales de la aplicacion
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);

				context = new CustomApplicationContext();
				Application.Run(context);
			}
			else
			{
				Logger.Information("El Zaltano ya está abierto");
				// Me traigo la ventana que estaba minimizada
				MetodosNativos.PostMessage((IntPtr)MetodosNativos.HWND_BROADCAST, MetodosNativos.WM_MOSTRAME, IntPtr.Zero, IntPtr.Zero);
			}
		}
		private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			if (e.ExceptionObject is Exception ex)
			{
				Logger.Fatal(ex, "Error fatal.");
				MessageBox.Show("Error. Se debe cerrar la aplicacion: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				Logger.Fatal("Error fatal. No se pudo recuperar la excepcion");
				MessageBox.Show("Error. Se debe cerrar la aplicacion. No se pudo recuperar la excepcion", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			Application.Exit();
		}
		/// <summary>
		/// A lost session triggers logout; any other UI-thread exception is logged and shown, and
		/// the app keeps running.
		/// </summary>
		private static async void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			if (e.Exception is SesionPerdidaException)
			{
				Logger.Information(e.Exception, "Se perdió la sesión");
				MessageBox.Show("Se perdió la sesión", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				await CerrarSesion();
			}
			else
			{
				Logger.Fatal(e.Exception, "Error fatal");
				ControlesPersonalisados.MessageBoxConTextbox.Mostrar("Hubo un error", e.Exception.Message, "Error", MessageBoxIcon.Hand);
			}
		}
		/// <summary>
		/// A remote failure is only logged, so local cleanup still runs. UsuarioActual is disposed
		/// only after the log line has read its Id, and clearing mongoDA makes the next GetMongoDA
		/// build a new instance.
		/// </summary>
		public static async Task CerrarSesion()
		{
			if (UsuarioActual != null)
			{
				try
				{
					await context.MainForm.EjecutarConProgressDialog("Saliendo...", GetMongoDA().CerrarSesion());
				}
				catch (Exception ex)
				{
					Logger.Error(ex, "Error al eliminar los locks de caratula del usuario {0}", UsuarioActual.Id);
				}
				UsuarioActual.Dispose();
				UsuarioActual = null;
			}
			mongoDA = null;
			Usuario.OlvidarInicioSesion();
			context.CerrarSesion();
		}
		public static void ActivateMainForm()
		{
			context?.MainForm?.Activate();
		}

		private static MongoDA mongoDA;
		public static Logger Logger { get; private set; }
		public static Usuario UsuarioActual { get; set; }
		public static readonly Cancelacion Cancelacion = new Cancelacion();
		private static readonly object candado = new object();

		/// <summary>
		/// The double-checked lock builds one MongoDA using the UsuarioActual current at that
		/// moment.
		/// </summary>
		public static MongoDA GetMongoDA()
		{
			if (mongoDA == null)
			{
				lock (candado)
				{
					if (mongoDA == null)
					{
						mongoDA = new MongoDA(UsuarioActual, new SerilogLogger(Logger), Cancelacion);
					}
				}
			}

			return mongoDA;
		}
		public static Version VersionAplicacion => Assembly.GetExecutingAssembly().GetName().Version;
		public static string NombreAplicacion
		{
			get
			{
				// BuildDate is read as Unix seconds; a non-numeric value makes long.Parse throw.
				var resultado = "Zaltano v" + VersionAplicacion.ToString()
					+ " (" + DateTimeOffset.FromUnixTimeSeconds(long.Parse(Resources.BuildDate, CultureInfo.InvariantCulture)).LocalDateTime.ToShortDateString() + ")";
				if (UsuarioActual?.ModoDebug == true) resultado = resultado + " (MODO DEBUG ACTIVADO)";
				return resultado;
			}
		}
	}
}

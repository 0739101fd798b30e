/*
 * Acts as the main window and switches between two child screens: the caratula list at index 0 and
 * the single-caratula screen at index 1. On load it checks for a newer version, warns when XML
 * reception from the web service looks stale, and then loads every caratula into the grid on a
 * worker thread behind a modal progress dialog. Creating an operation, from a file or from the web
 * service, parses an XML into a CaratulaLN and crosses it with a catalog on a background task. It
 * then saves the caratula, uploads the XML and refreshes the grid. Opening a grid row sets
 * caratulaActual, which the caratula-screen handlers read for the exports to CUSRES files, JSON
 * and Zaltano. The procesoCorriendo flag makes handlers return early while work runs, and contador
 * supplies persisted sequence numbers for file names.
 */
using Privenex.ControlesPersonalisados;
using Privenex.LibreriaProcesoEvritra;
using Privenex.Util.Log;
using Privenex.Util.LiveUpdate;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;



namespace Privenex.ProcesoEvritra {
    public partial class FormPrincipal : Form {

        /// <summary>
        /// Read once from the executing assembly and reused for the window title and for the date
        /// computed below.
        /// </summary>
        public static Version VersionAplicacion = Assembly.GetExecutingAssembly().GetName().Version;

        /// <summary>
        /// Built during type initialization, so VersionAplicacion must stay declared above this
        /// field; static initializers run in textual order, and a null version here would throw
        /// while the type initializes.
        /// </summary>
        public static string NombreAplicacion = "Proceso Evritra v" + VersionAplicacion.ToString() + " (" + ObtenerFechaDeVersion(VersionAplicacion).ToShortDateString() + ")";

        private static DateTime ObtenerFechaDeVersion(Version version) {
            TimeSpan dias = TimeSpan.FromDays(version.Build);
            // Revision is doubled because each unit stands for two seconds.
            dias = dias.Add(TimeSpan.FromSeconds(version.Revision * 2));
            return new DateTime(2000, 1, 1, 0, 0, 0) + dias;
        }

        /// <summary>
        /// The caratula opened from the grid by EditarCaratula; it is null until a row has been
        /// opened. The export, articles and manual-export handlers dereference it.
        /// </summary>
        CaratulaLN caratulaActual;
        /// <summary>
        /// Screens in the order they are added in the constructor; HacerPantallaVisible addresses
        /// them by that index.
        /// </summary>
        List<UserControl> pantallas = new List<UserControl>();
        /// <summary>
        /// Busy flag shared by UI handlers and worker threads; most handlers return early when it
        /// is set, and each long operation clears it when it finishes.
        /// </summary>
        bool procesoCorriendo = false;

        /// <summary>
        /// Every read returns the stored value, advances the stored value and saves settings, so
        /// even a read whose result is later discarded consumes a number. Values run from 0 to 9999
        /// and then wrap: a stored 9998 returns 9998 and stores 9999; the next read returns 9999
        /// and stores 0. This keeps the number within the four digits used in file names.
        /// </summary>
        private int contador {
            get {
                int valor = Properties.Settings.Default.Contador;
                if (valor < 9999) {
                    Properties.Settings.Default.Contador++;
                } else {
                    Properties.Settings.Default.Contador = 0;
                }
                Properties.Settings.Default.Save();
                return valor;
            }
        }

        /// <summary>
        /// Shows an indeterminate dialog while asking the web service for the time of the last XML
        /// reception, and warns when it is older than the configured minutes. For example, with 30
        /// configured minutes and a last reception 45 minutes ago, the difference exceeds 30
        /// minutes and the warning appears.
        /// </summary>
        private async Task MostrarAdvertenciaXmlWebService() {
            ProgressDialog dialog = new ProgressDialog("Espere mientras se conecta con el web service", FormStartPosition.CenterScreen);
            dialog.SetIndeterminado(true);

            // ShowDialog blocks until the dialog closes, so it is posted to the message loop
            // instead; that lets this method go on to the web-service call.
            this.BeginInvoke(new Action(() => dialog.ShowDialog()));

            try {
                DateTime fechaRecepcion = await WebServices.ObtenerFechaRecepcionXml();
                int minutosAdvertencia = Properties.Settings.Default.minutosAdvertenciaWebService;

                // Uses local time on both sides of the subtraction, so fechaRecepcion is compared
                // as a local DateTime.
                if (DateTime.Now - fechaRecepcion > TimeSpan.FromMinutes(minutosAdvertencia)) {
                    MessageBox.Show("La recepcion de archivos desde Evritra dejo de funcionar hace mas de " + minutosAdvertencia + " minutos", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            } catch (Exception ex) {
                // A connection failure is only logged; startup goes on to load the database.
                Logger.Error("Hubo un error al conectarse con el web service", ex);
            } finally {
                // Runs on both success and failure, so the progress dialog always gets a close
                // request.
                dialog.Close();
            }
        }

        /// <summary>
        /// Wires the events of both child screens to handlers, registers the screens in index order
        /// and starts on the caratula list.
        /// </summary>
        public FormPrincipal() {
            InitializeComponent();
            this.Text = NombreAplicacion;
            pantallaPrincipal1.EventoBotonCrearOperacionDesdeArchivo += botonCrearOperacion_Click;
            pantallaPrincipal1.EventoBotonCrearOperacionWebService += botonCrearOperacionWebService_Click;
            pantallaPrincipal1.EventoBotonConfiguracion += botonConfiguracion_Click;
            pantallaPrincipal1.EventoDobleClickGrillaCaratulas += EditarCaratula;
            pantallaPrincipal1.EventoEnterGrillaCaratulas += EditarCaratula;
            pantallaPrincipal1.EventoBotonReporteExcel += pantallaPrincipal1_EventoBotonReporteExcel;
            pantallaPrincipal1.EventoBotonErroresXml += pantallaPrincipal1_EventoBotonErroresXml;
            pantallaPrincipal1.EventoBotonImportarCaratulaDesdeArchivo += pantallaPrincipal1_EventoBotonImportarCaratulaDesdeArchivo;

            // The back button of the caratula screen returns to the list at index 0.
            pantallaCaratula1.EventoBotonAnterior += (s, e) => HacerPantallaVisible(0);
            pantallaCaratula1.EventoBotonArticulosOK += MostrarArticulosOK;
            pantallaCaratula1.EventoBotonArticulosConErrores += MostrarArticulosConErrores;
            pantallaCaratula1.EventoBotonEnviarAZaltano += botonEnviarAZaltano_Click;
            pantallaCaratula1.EventoBotonExportarXml += pantallaCaratula1_EventoBotonExportarXml;
            pantallaCaratula1.EventoBotonExportarXml2 += pantallaCaratula1_EventoBotonExportarXml2;
            pantallaCaratula1.EventoBotonCargarNroOficializacion += pantallaCaratula1_EventoBotonCargarNroOficializacion;
            pantallaCaratula1.EventoBotonExportarXmlManualmente += pantallaCaratula1_EventoBotonExportarXmlManualmente;
            pantallaCaratula1.EventoBotonExportarCaratula += pantallaCaratula1_EventoBotonExportarCaratula;

            // The order of these two Add calls fixes the indices 0 and 1 used throughout the form.
            pantallas.Add(pantallaPrincipal1);
            pantallas.Add(pantallaCaratula1);
            HacerPantallaVisible(0);
        }

        /// <summary>
        /// Reads the chosen JSON file, deserializes it into a CaratulaLN, saves it, and then
        /// reloads the whole grid through CargarPrograma. If reading, deserializing or saving
        /// throws, the error is logged and shown, and the reload does not start.
        /// </summary>
        private void pantallaPrincipal1_EventoBotonImportarCaratulaDesdeArchivo(object sender, EventArgs e) {
            if (openFileDialog1.ShowDialog() == DialogResult.OK) {
                try {
                    string json = System.IO.File.ReadAllText(openFileDialog1.FileName);
                    CaratulaLN caratula = JsonConvert.DeserializeObject<CaratulaLN>(json);
                    AccesoDatos.GuardarCaratulaLNEnBaseDeDatos(caratula);

                    ProgressDialog dialog = new ProgressDialog("Espere mientras se carga la base de datos...", FormStartPosition.CenterScreen);
                    dialog.SetIndeterminado(true);

                    // CargarPrograma closes the dialog when it finishes, which is what lets the
                    // ShowDialog call below return.
                    Thread thread = new Thread(() => CargarPrograma(dialog));
                    thread.Start();
                    dialog.ShowDialog();
                } catch (Exception ex) {
                    Logger.Error("Error al importar caratula desde json", ex);
                    MostrarMensajes.MostrarError("Error al importar caratula", ex.Message, this);
                }


            }
        }

        /// <summary>
        /// The suggested file name is the interno number. The caratula is re-read from the database
        /// rather than taken from caratulaActual, so the JSON reflects the stored state.
        /// </summary>
        private void pantallaCaratula1_EventoBotonExportarCaratula(object sender, EventArgs e) {
            saveFileDialog1.FileName = caratulaActual.InternoNro;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK) {
                try {
                    CaratulaLN caratula = AccesoDatos.BuscarCaratulaLN(caratulaActual.InternoNro);
                    // ReferenceLoopHandling.Ignore makes Json.NET skip properties that point back
                    // to an object already being serialized, instead of throwing on a
                    // self-referencing loop.
                    string json = JsonConvert.SerializeObject(caratula, Formatting.None, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });
                    System.IO.File.WriteAllText(saveFileDialog1.FileName, json);
                } catch (Exception ex) {
                    Logger.Error("Error al exportar caratula evritra " + caratulaActual.InternoNro, ex);
                    MostrarMensajes.MostrarError("Error al exportar la caratula", ex.Message, this);
                }
            }
        }

        private void pantallaCaratula1_EventoBotonExportarXmlManualmente(object sender, EventArgs e) {
            // Passes the current caratula's number and oficializacion; this requires
            // caratulaActual to be set.
            new FormCUSRESManual(caratulaActual.InternoNro, caratulaActual.NroOficializacion).ShowDialog();
        }

        private void pantallaPrincipal1_EventoBotonErroresXml(object sender, EventArgs e) {
            new FormErroresXml().ShowDialog();
        }

        private void pantallaCaratula1_EventoBotonCargarNroOficializacion(object sender, EventArgs e) {
            // Looks up the caratula by the number held on the caratula screen, not by
            // caratulaActual.
            CaratulaLN internoActual = AccesoDatos.BuscarCaratulaLN(pantallaCaratula1.nroInterno);

            string nroOficializacion;
            // The new oficializacion is stored only when the selection form returns OK; any other
            // result leaves the caratula unchanged.
            if (FormSeleccionarOficializacion.Mostrar(out nroOficializacion) == DialogResult.OK) {
                internoActual.NroOficializacion = nroOficializacion;
                AccesoDatos.ActualizarCaratulaLN(internoActual);
            }
        }

        private void pantallaPrincipal1_EventoBotonReporteExcel(object sender, EventArgs e) {
            new FormReporteExcel().ShowDialog();
        }

        /// <summary>
        /// Creates an operation from an XML held by the web service. It first checks the busy flag
        /// and the required settings, lets the user pick the XML, interno, catalog and
        /// oficializacion, and remembers the catalog. It then downloads and parses the XML and
        /// crosses it with the catalog on a pool thread before marking the XML as processed. The
        /// continuation then resets the flag, refreshes the grid and closes the dialog on the UI
        /// thread.
        /// </summary>
        private async void botonCrearOperacionWebService_Click(object sender, EventArgs e) {
            if (procesoCorriendo) {
                return;
            }

            // Only these four settings are checked here; the CUSRES folder and the SFTP key are
            // not required at this point.
            if (string.IsNullOrWhiteSpace(Properties.Settings.Default.direccionFtp) ||
                string.IsNullOrWhiteSpace(Properties.Settings.Default.nombreUsuario) ||
                string.IsNullOrWhiteSpace(Properties.Settings.Default.password) ||
                string.IsNullOrWhiteSpace(Properties.Settings.Default.unidadDeclaradaDefecto)) {
                MostrarMensajes.MostrarInfo("Debe completar la configuración antes de poder crear operaciones", this);
                return;
            }
            try {
                string nroCatalogo;
                int idXmlSeleccionado;
                string interno;
                string nroOficializacion;

                DialogResult resultadoDialogo = FormCrearOperacionWebService.Mostrar(out idXmlSeleccionado, out interno, out nroCatalogo, out nroOficializacion);
                if (resultadoDialogo == DialogResult.OK) {
                    // The JBA interno is looked up by the number chosen in the dialog and saved
                    // later together with the caratula.
                    JBACaratula caratulaJBA = AccesoDatos.BuscarInternoJBA(interno);

                    if (resultadoDialogo == DialogResult.OK) {
                        // Saving the catalog number in settings keeps the last used value for the
                        // next time.
                        Properties.Settings.Default.nroCatalogo = nroCatalogo;
                        Properties.Settings.Default.Save();
                        // Result waits for the download synchronously on the UI thread, before any
                        // progress dialog is shown.
                        string contenidoArchivoXml = WebServices.ObtenerContenidoXml(idXmlSeleccionado).Result;
                        // The downloaded text is turned back into UTF-8 bytes because ImportarXML
                        // reads from a stream; the same text is kept as a string for the upload.
                        MemoryStream stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(contenidoArchivoXml));
                        CaratulaLN caratula = XMLEvritra.ImportarXML(stream, Properties.Settings.Default.unidadDeclaradaDefecto);
                        caratula.NroOficializacion = nroOficializacion;
                        stream.Close();

                        ProgressDialog dialogoProgreso = new ProgressDialog();
                        dialogoProgreso.SetIndeterminado(true);
                        // The body runs on a pool thread, so the dialog is posted to the UI
                        // thread, and CruzarXmlConCatalogo marshals its messages through the
                        // dialog and the form.
                        await Task.Run(() => {
                            procesoCorriendo = true;
                            this.BeginInvoke(new Action(() => dialogoProgreso.ShowDialog()));
                            CruzarXmlConCatalogo(nroCatalogo, contenidoArchivoXml, caratula, caratulaJBA, dialogoProgreso);
                            // Runs after CruzarXmlConCatalogo returns, and that method handles its
                            // own exceptions and cancellation, so the XML is marked as processed
                            // in those cases too.
                            WebServices.MarcarXmlComoProcesado(idXmlSeleccionado).GetAwaiter().GetResult();

                        }).ContinueWith(task => {
                            procesoCorriendo = false;
                            pantallaPrincipal1.DataSourceGrillaCaratulas = AccesoDatos.BuscarTodasLasCaratulasLN();
                            dialogoProgreso.Close();
                        }, TaskScheduler.FromCurrentSynchronizationContext());
                    }
                }

            } catch (Exception ex) {
                Logger.Error("error al importar archivo xml", ex);
                MostrarMensajes.MostrarError("Hubo un error al importar el archivo XML", ex.Message, this);
            }
        }

        private void CheckVersion() {
            Update upd = new Update();
            upd.Folder = "";
            string cadenaXml = upd.loadXmlFromUrl();
            FileXmlUpdate objFileUpdate = upd.parseXml();

            // If Newversion is not a valid version string this throws. FormPrincipal_Load catches the
            // exception and logs it as a warning.
            Version versionActual = new Version(objFileUpdate.Newversion);
            Version miVersion = Assembly.GetExecutingAssembly().GetName().Version;

            // Nothing is shown when the versions are equal or the remote one is older.
            if (versionActual > miVersion) {
                DialogResult dr = MessageBox.Show("Hay una nueva versión de Proceso Evritra disponible. ¿Desea actualizar?", "Actualización disponible", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                if (dr == DialogResult.Yes) {
                    // Opens the update URL only when the user answers Yes.
                    Helper.executeIExplore(objFileUpdate.Url);
                }
            }
        }

        /// <summary>
        /// Handles the custom message defined in MetodosNativos by bringing this window forward,
        /// then still passes every message to the default processing.
        /// </summary>
        protected override void WndProc(ref Message m) {
            if (m.Msg == MetodosNativos.WM_MOSTRAME) {
                MostrarVentana();
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Restores the window if it is minimized and raises it above other windows.
        /// </summary>
        private void MostrarVentana() {
            if (this.WindowState == FormWindowState.Minimized) {
                this.WindowState = FormWindowState.Normal;
            }

            // Setting TopMost and then restoring its previous value brings the window to the front
            // without leaving it permanently on top.
            bool before = this.TopMost;
            this.TopMost = true;
            this.TopMost = before;
        }

        /// <summary>
        /// Requires the CUSRES folder to be configured, asks for the release date, and runs
        /// ExportarCUSRES3 on a new thread while the dialog is modal; that method closes the dialog
        /// when it ends.
        /// </summary>
        private void pantallaCaratula1_EventoBotonExportarXml2(object sender, EventArgs e) {
            if (string.IsNullOrWhiteSpace(Properties.Settings.Default.rutaDeArchivoCUSRES)) {
                MostrarMensajes.MostrarError("Por favor, configure la ruta donde se guardarán los archivos CUSRES en la pantalla de configuración", this);
                return;
            }

            if (procesoCorriendo) {
                return;
            }

            DateTime fechaLiberacion;

            if (InputFecha.Mostrar("Ingrese la fecha de liberación:", out fechaLiberacion) == DialogResult.OK) {

                ProgressDialog dialogo = new ProgressDialog();
                dialogo.SetIndeterminado(true);

                Thread thread = new Thread(() => ExportarCUSRES3(dialogo, fechaLiberacion));
                thread.Start();
                dialogo.ShowDialog();
            }
        }

        /// <summary>
        /// Runs on a worker thread. It re-reads the caratula shown on the screen and fetches its
        /// IC04 record when an oficializacion exists, then writes the CUSRES2 file into the
        /// configured folder and uploads it. When only the upload fails, the file stays on disk and
        /// a warning gives its path; any earlier failure shows an error and nothing is uploaded.
        /// </summary>
        private void ExportarCUSRES2(ProgressDialog dialogo) {
            string direccionFtp, nombreUsuario, password, rutaArchivosCUSRES, claveSftp;

            try {
                CaratulaLN caratula = AccesoDatos.BuscarCaratulaLN(pantallaCaratula1.nroInterno);

                CARATULA_CARATULA ic04 = null;

                if (!string.IsNullOrWhiteSpace(caratula.NroOficializacion)) {
                    // Spaces are removed before the lookup, so "12 AB 34" is searched as "12AB34".
                    // With a blank oficializacion, ic04 stays null and is passed on as null.
                    ic04 = AccesoDatos.ObtenerIC04(caratula.NroOficializacion.Replace(" ", ""));
                }

                ObtenerPropiedadesArchivoConfiguracion(out direccionFtp, out nombreUsuario, out password, out rutaArchivosCUSRES, out claveSftp);

                string nombreArchivo;

                // Reading contador here advances the persisted counter even if the upload later
                // fails; the generated file name comes back through nombreArchivo.
                XMLEvritra.ExportarCUSRES2Interino(caratula, ic04, rutaArchivosCUSRES, out nombreArchivo, contador);


                dialogo.SetIndeterminado(true);
                dialogo.SetTexto("Subiendo archivo ftp");

                string pathArchivo = System.IO.Path.Combine(rutaArchivosCUSRES, nombreArchivo);
                try {
                    ClienteFTP.SubirArchivo(pathArchivo, nombreArchivo, direccionFtp, nombreUsuario, password, claveSftp);
                    MostrarMensajes.MostrarInfo("El archivo CUSRES2 se exporto correctamente", this);
                } catch (Exception ex) {
                    Logger.Error("error al subir cusres2 a servidor ftp", ex);
                    MostrarMensajes.MostrarAdvertencia("El archivo CUSRES2 no se pudo subir al servidor ftp, pero fue guardado en " + pathArchivo, "No se pudo subir archivo CUSRES2", this);
                }

            } catch (Exception e) {
                Logger.Warning("error al exportar cusres2", e);
                MostrarMensajes.MostrarError("Hubo un error al exportar el archivo CUSRES2. Por favor, verifique que se haya transferido la caratula a Rensatix y que la oficialización asignada a la caratula sea la correcta antes de exportar.", e.Message, this);
            }

            // The method runs on a thread other than the dialog's, so Close is marshalled to the
            // dialog's thread, which makes the caller's ShowDialog return.
            if (dialogo.InvokeRequired) {
                dialogo.BeginInvoke(new Action(() => dialogo.Close()));
            }
        }

        /// <summary>
        /// Same flow as ExportarCUSRES2, with the release date passed to the generator. Here the
        /// upload text is set before the file is generated, and the upload failure is logged as a
        /// warning while a generation failure is logged as an error.
        /// </summary>
        private void ExportarCUSRES3(ProgressDialog dialogo, DateTime fechaLiberacion) {
            string direccionFtp, nombreUsuario, password, rutaArchivosCUSRES, claveSftp;

            try {
                CaratulaLN caratula = AccesoDatos.BuscarCaratulaLN(pantallaCaratula1.nroInterno);

                CARATULA_CARATULA ic04 = null;

                if (!string.IsNullOrWhiteSpace(caratula.NroOficializacion)) {
                    ic04 = AccesoDatos.ObtenerIC04(caratula.NroOficializacion.Replace(" ", ""));
                }


                ObtenerPropiedadesArchivoConfiguracion(out direccionFtp, out nombreUsuario, out password, out rutaArchivosCUSRES, out claveSftp);

                dialogo.SetIndeterminado(true);
                dialogo.SetTexto("Subiendo archivo ftp");

                string nombreArchivo;

                // Advances the persisted counter; the name of the written file comes back through
                // nombreArchivo and is joined with the folder to give the upload path.
                XMLEvritra.ExportarCUSRES3(caratula, ic04, fechaLiberacion, rutaArchivosCUSRES, out nombreArchivo, contador);
                string pathArchivo = System.IO.Path.Combine(rutaArchivosCUSRES, nombreArchivo);

                try {
                    ClienteFTP.SubirArchivo(pathArchivo, nombreArchivo, direccionFtp, nombreUsuario, password, claveSftp);
                    MostrarMensajes.MostrarInfo("El archivo CUSRES3 se exporto correctamente", this);
                } catch (Exception ex) {
                    Logger.Warning("error al subir cusres3 a servidor ftp", ex);
                    MostrarMensajes.MostrarAdvertencia("El archivo CUSRES3 no se pudo subir al servidor ftp, pero fue guardado en " + pathArchivo, "No se pudo subir archivo CUSRES3", this);
                }

            } catch (Exception e) {
                Logger.Error("error al exportar cusres3", e);
                MostrarMensajes.MostrarError("Hubo un error al exportar el archivo CUSRES3. Por favor, verifique que se haya transferido la caratula a Rensatix antes de exportar", e.Message, this);
            }

            // Marshals Close to the dialog's thread, as in ExportarCUSRES2, so the modal
            // ShowDialog in the handler can return.
            if (dialogo.InvokeRequired) {
                dialogo.BeginInvoke(new Action(() => dialogo.Close()));
            }
        }

        /// <summary>
        /// Requires the CUSRES folder to be configured and no running process, then runs
        /// ExportarCUSRES2 on a new thread while the dialog is modal.
        /// </summary>
        private void pantallaCaratula1_EventoBotonExportarXml(object sender, EventArgs e) {
            if (string.IsNullOrWhiteSpace(Properties.Settings.Default.rutaDeArchivoCUSRES)) {
                MostrarMensajes.MostrarError("Por favor, configure la ruta donde se guardarán los archivos CUSRES en la pantalla de configuración", this);
                return;
            }

            if (procesoCorriendo) {
                return;
            }

            ProgressDialog dialogo = new ProgressDialog();
            dialogo.SetIndeterminado(true);

            Thread thread = new Thread(() => ExportarCUSRES2(dialogo));
            thread.Start();
            dialogo.ShowDialog();
        }

        private void botonConfiguracion_Click(object sender, EventArgs e) {
            FormConfiguracion.CambiarConfiguracion();
        }

        /// <summary>
        /// Starts EnviarAZaltano on a new thread. The dialog is shown only if that thread has
        /// already set procesoCorriendo when this check runs; EnviarAZaltano closes it at the end.
        /// </summary>
        private void botonEnviarAZaltano_Click(object sender, EventArgs e) {
            if (procesoCorriendo) {
                return;
            }

            ProgressDialog dialogo = new ProgressDialog();

            Thread thread = new Thread(() => EnviarAZaltano(dialogo));
            thread.Start();

            if (procesoCorriendo) {
                dialogo.ShowDialog();
            }           
        }

        /// <summary>
        /// Runs on a worker thread and holds procesoCorriendo for its whole run. When the caratula
        /// was already sent, it asks whether to overwrite; only an explicit No cancels. Otherwise
        /// it sends the caratula and passes the dialog along so progress can be reported.
        /// </summary>
        private void EnviarAZaltano(ProgressDialog dialogo) {
            procesoCorriendo = true;

            try {
                bool cancelar = false;

                if (AccesoDatos.CaratulaZaltanoYaFueEnviada(pantallaCaratula1.nroInterno)) {
                    DialogResult sobreescribir = MostrarMensajes.MostrarMensajeYesNo("La carátula ya fue enviada a Zaltano. ¿Desea sobreescribirla?", "¿Está seguro?", this);
                    if (sobreescribir == DialogResult.No) {
                        cancelar = true;
                    }
                }

                if (!cancelar) {
                    AccesoDatos.EnviarCaratulaAZaltano(pantallaCaratula1.nroInterno, dialogo);
                    MostrarMensajes.MostrarInfo("La caratula se envió a Zaltano correctamente", this);
                }

            } catch (Exception e) {
                // The interno number is included in the log entry so the failing caratula can be
                // identified.
                Logger.Error("error al guardar caratula " + pantallaCaratula1.nroInterno + " en zaltano", e);
                MostrarMensajes.MostrarError("Hubo un error al guardar la caratula en la base de datos de Zaltano.", this);
            }

            if (dialogo.InvokeRequired) {
                dialogo.BeginInvoke(new Action(() => dialogo.Close()));
            }

            // The flag is cleared after both success and failure, because every exception in the
            // work above is caught.
            procesoCorriendo = false;
        }

        /// <summary>
        /// Logs the machine-level and per-user configuration paths, checks for updates (a failure
        /// is only logged as a warning), and awaits the web-service check. It then loads the
        /// caratulas on a worker thread behind a modal dialog, so the grid is filled only after the
        /// web-service warning has been dealt with.
        /// </summary>
        private async void FormPrincipal_Load(object sender, EventArgs e) {
            Logger.Debug("Path configuracion: " + ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).FilePath);
            Logger.Debug("Path configuracion usuario: " + ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath);
            try {
                CheckVersion();
            } catch (Exception exe) {
                Logger.Warning("Error al checkear version", exe);
            }

            await MostrarAdvertenciaXmlWebService();

            ProgressDialog dialog = new ProgressDialog("Espere mientras se carga la base de datos...", FormStartPosition.CenterScreen);
            dialog.SetIndeterminado(true);

            Thread thread = new Thread(() => CargarPrograma(dialog));
            thread.Start();
            dialog.ShowDialog();

        }

        /// <summary>
        /// Worker body for the initial load and for the reload after a JSON import. It fetches all
        /// caratulas and assigns them to the grid on the UI thread, then closes the dialog. If
        /// loading fails, it shows an OK-only message and closes the main form once that message is
        /// acknowledged with OK.
        /// </summary>
        private void CargarPrograma(ProgressDialog dialog) {

            bool cerrarPrograma = false;

            try {
                // The InvokeRequired checks let this method work both from a worker thread and
                // from the UI thread.
                if (dialog.InvokeRequired) {
                    dialog.BeginInvoke(new Action(() => dialog.Refresh()));
                } else {
                    dialog.Refresh();
                }

                List<CaratulaLN> caratulas = AccesoDatos.BuscarTodasLasCaratulasLN();

                if (pantallaPrincipal1.InvokeRequired) {
                    pantallaPrincipal1.BeginInvoke(new Action(() => {
                        pantallaPrincipal1.DataSourceGrillaCaratulas = caratulas;
                    }));
                } else {
                    pantallaPrincipal1.DataSourceGrillaCaratulas = caratulas;
                }
            } catch (Exception e) {
                Logger.Fatal("error al cargar internos", e);
                // The box offers only an OK button, so acknowledging it with OK sets
                // cerrarPrograma and leads to closing the form below.
                cerrarPrograma = MessageBox.Show("No se pudo cargar los internos desde la base de datos. Verifique que se pueda conectar a la base de datos." + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK;
            }


            // Closing the dialog is what returns the caller's ShowDialog, on both success and
            // failure.
            if (dialog.InvokeRequired) {
                dialog.BeginInvoke(new Action(() => dialog.Close()));
            } else {
                dialog.Close();
            }

            if (cerrarPrograma) {
                if (this.InvokeRequired) {
                    this.BeginInvoke(new Action(() => this.Close()));
                } else {
                    this.Close();
                }
            }
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e) {

        }

        private void textBox1_TextChanged(object sender, EventArgs e) {

        }

        private void botonCruzarConCatalogo_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Creates an operation from a local XML file chosen in FormCrearOperacion. It reads and
        /// parses the file on the UI thread, then crosses it with the catalog and saves it on a
        /// pool thread, and refreshes the grid in the continuation. Unlike the web-service path,
        /// there is no step that marks the XML as processed.
        /// </summary>
        private async void botonCrearOperacion_Click(object sender, EventArgs e) {
            if (procesoCorriendo) {
                return;
            }

            if (string.IsNullOrWhiteSpace(Properties.Settings.Default.direccionFtp) ||
                string.IsNullOrWhiteSpace(Properties.Settings.Default.nombreUsuario) ||
                string.IsNullOrWhiteSpace(Properties.Settings.Default.password) ||
                string.IsNullOrWhiteSpace(Properties.Settings.Default.unidadDeclaradaDefecto)) {
                MostrarMensajes.MostrarInfo("Debe completar la configuración antes de poder crear operaciones", this);
                return;
            }

            try {
                string nroCatalogo;
                string pathArchivoXml;
                string nroOficializacion;

                JBACaratula internoJBA;

                DialogResult resultadoDialogo = FormCrearOperacion.Mostrar(out nroCatalogo, out pathArchivoXml, out nroOficializacion, out internoJBA);
                if (resultadoDialogo == System.Windows.Forms.DialogResult.OK) {
                    Properties.Settings.Default.nroCatalogo = nroCatalogo;
                    Properties.Settings.Default.Save();
                    ProgressDialog dialogoProgreso = new ProgressDialog();
                    dialogoProgreso.SetIndeterminado(true);

                    // The file text is kept as a string for the later upload and is also converted
                    // into a UTF-8 stream for parsing.
                    string contenidoArchivoXml = System.IO.File.ReadAllText(pathArchivoXml);
                    MemoryStream stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(contenidoArchivoXml));
                    CaratulaLN caratula = XMLEvritra.ImportarXML(stream, Properties.Settings.Default.unidadDeclaradaDefecto);
                    stream.Close();
                    caratula.NroOficializacion = nroOficializacion;

                    // The body sets the busy flag and posts the modal dialog to the UI thread
                    // before the crossing starts.
                    await Task.Run(() => {
                        procesoCorriendo = true;
                        this.BeginInvoke(new Action(() => dialogoProgreso.ShowDialog()));
                        CruzarXmlConCatalogo(nroCatalogo, contenidoArchivoXml, caratula, internoJBA, dialogoProgreso);
                    }).ContinueWith(task => {
                        procesoCorriendo = false;
                        pantallaPrincipal1.DataSourceGrillaCaratulas = AccesoDatos.BuscarTodasLasCaratulasLN();
                        dialogoProgreso.Close();
                    }, TaskScheduler.FromCurrentSynchronizationContext());


                }
            } catch (System.IO.FileNotFoundException ex) {
                // A missing file reports its name; a missing directory only gets a generic
                // message.
                MostrarMensajes.MostrarError("No se encontró el archivo " + ex.FileName, this);
            } catch (System.IO.DirectoryNotFoundException) {
                MostrarMensajes.MostrarError("No se encontró el archivo xml", this);
            } catch (Exception ex) {
                Logger.Error("error al importar archivo xml", ex);
                MostrarMensajes.MostrarError("Hubo un error al importar el archivo XML", ex.Message, this);
            }
        }

        /// <summary>
        /// Runs on a pool thread. It crosses the caratula with the catalog, which can be cancelled
        /// through the dialog, and then saves the caratula with its JBA interno before uploading
        /// the original XML text. A failed upload is only a warning because the caratula is already
        /// saved. Any other failure shows the inner exception's message when there is one,
        /// otherwise the outer message.
        /// </summary>
        private void CruzarXmlConCatalogo(string nroCatalogo, string contenidoXml, CaratulaLN caratula, JBACaratula internoJBA, ProgressDialog dialogo) {
            try {
                bool canceloOperacion;
                AccesoDatos.CruzarConCatalogo(nroCatalogo, caratula, dialogo, out canceloOperacion);

                // On cancel, the method returns before saving, so nothing is stored and nothing is
                // uploaded.
                if (canceloOperacion) {
                    MostrarMensajes.MostrarInfo("Se ha cancelado la operación", this);
                    return;
                }
                //Guardar caratula
                AccesoDatos.GuardarCaratulaLNEnBaseDeDatos(caratula, internoJBA);
                
                try {
                    dialogo.SetIndeterminado(true);
                    dialogo.SetTexto("Subiendo archivo ftp");
                    string direccionFtp, nombreUsuario, password, rutaArchivosCUSRES, claveSftp;
                    ObtenerPropiedadesArchivoConfiguracion(out direccionFtp, out nombreUsuario, out password, out rutaArchivosCUSRES, out claveSftp);

                    //Subir archivo al ftp
                    ClienteFTP.SubirString(contenidoXml, "Evritra_CUSRES_" + DateTime.Now.ToString("yyyyMMdd") + contador.ToString().PadLeft(4, '0') + ".xml", direccionFtp, nombreUsuario, password, claveSftp);
                } catch (Exception e) {
                    Logger.Warning("no se pudo subir cusres1 a servidor ftp", e);
                    MostrarMensajes.MostrarAdvertencia("La carátula se cargó correctamente, pero no se pudo subir el archivo CUSRES1", "No se pudo subir el archivo CUSRES1", this);
                }
            } catch (Exception e) {

                if (e.InnerException != null) {
                    MostrarMensajes.MostrarError("Hubo un error al cargar la caratula", e.InnerException.Message, this);
                } else {
                    MostrarMensajes.MostrarError("Hubo un error al cargar la caratula", e.Message, this);
                }
                Logger.Fatal("Hubo un error al cargar la caratula", e);
            }

        }

        /// <summary>
        /// Copies the connection and folder settings into the out parameters. If reading the
        /// password setting throws, the error is rethrown with a message asking to enter the
        /// password again, keeping the original exception as the inner exception.
        /// </summary>
        private void ObtenerPropiedadesArchivoConfiguracion(out string direccionFtp, out string nombreUsuario, out string password, out string rutaArchivosCUSRES, out string claveSftp) {
            direccionFtp = Properties.Settings.Default.direccionFtp;
            nombreUsuario = Properties.Settings.Default.nombreUsuario;

            rutaArchivosCUSRES = Properties.Settings.Default.rutaDeArchivoCUSRES;
            claveSftp = Properties.Settings.Default.claveSftp;

            try {
                password = Properties.Settings.Default.password;
            } catch (Exception e) {
                throw new Exception("Hubo un error al recuperar la contraseña del archivo de configuración. Por favor, ingresela nuevamente ", e);
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e) {

        }

        /// <summary>
        /// Hides every screen and then shows the one at the given index; an index other than 0 or 1
        /// throws ArgumentOutOfRangeException after all screens have been hidden.
        /// </summary>
        private void HacerPantallaVisible(int pantalla) {
            foreach (var p in pantallas) {
                p.Visible = false;
            }

            pantallas[pantalla].Visible = true;
        }

        /// <summary>
        /// Double click and Enter on the grid both land here. Header cells, which have RowIndex -1,
        /// are ignored, as are events while a process runs.
        /// </summary>
        private void EditarCaratula(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex < 0 || procesoCorriendo) {
                return;
            }

            var caratulas = pantallaPrincipal1.DataSourceGrillaCaratulas;
            // The row index is used directly as a list index, so the grid must show the rows in
            // the same order as the list.
            caratulaActual = caratulas[e.RowIndex];

            ProgressDialog dialogo = new ProgressDialog();
            dialogo.SetIndeterminado(true);

            // Loading the screen runs on a worker thread; the dialog is shown only if that thread
            // has already set the busy flag by this point.
            Thread thread = new Thread(() => CargarPantallaCaratula(caratulaActual, dialogo));
            thread.Start();

            if (procesoCorriendo) {
                dialogo.ShowDialog();
            }

        }

        /// <summary>
        /// Invoke is synchronous, so the screen's number and button states are set before the
        /// dialog is closed and before the switch to screen 1 is posted.
        /// </summary>
        private void CargarPantallaCaratula(CaratulaLN caratulaActual, ProgressDialog dialogo) {
            procesoCorriendo = true;
            // This runs on a worker thread, so the control updates are marshalled to the UI
            // thread.
            this.Invoke(new Action(() => {
                pantallaCaratula1.Texto = caratulaActual.InternoNro;
                pantallaCaratula1.nroInterno = caratulaActual.InternoNro;
                HabilitarBotonesCaratula(caratulaActual.InternoNro);
            }));

            if (dialogo.InvokeRequired) {
                dialogo.BeginInvoke(new Action(() => dialogo.Close()));
            } else {
                dialogo.Close();
            }

            this.BeginInvoke(new Action(() => HacerPantallaVisible(1)));            
            procesoCorriendo = false;
        }

        /// <summary>
        /// After the modal form returns, the button states are recomputed from the database.
        /// </summary>
        private void MostrarArticulosOK(object sender, EventArgs e) {
            FormCaratulaOK.Mostrar(caratulaActual.InternoNro);
            HabilitarBotonesCaratula(caratulaActual.InternoNro);
        }

        /// <summary>
        /// Same as MostrarArticulosOK, for the articles with errors.
        /// </summary>
        private void MostrarArticulosConErrores(object sender, EventArgs e) {
            FormCaratulaErrores.Mostrar(caratulaActual.InternoNro);
            HabilitarBotonesCaratula(caratulaActual.InternoNro);
        }

        /// <summary>
        /// Sending to Zaltano is enabled only for a caratula without errors, and the errors button
        /// only for a caratula with errors.
        /// </summary>
        private void HabilitarBotonesCaratula(string nroInterno) {
            // The OK-articles button follows CaratulaLNConOK, independently of the error check
            // below.
            pantallaCaratula1.HabilitarBotonArticulosOK(AccesoDatos.CaratulaLNConOK(nroInterno));

            bool caratulaSinErrores = AccesoDatos.CaratulaLNSinErrores(nroInterno);
            pantallaCaratula1.HabilitarBotonEnviarAZaltano(caratulaSinErrores);
            pantallaCaratula1.HabilitarBotonArticulosConErrores(!caratulaSinErrores);
            // Manual CUSRES export and XML export are always enabled once a caratula is open.
            pantallaCaratula1.HabilitarBotonExportarCUSRESManualmente(true);
            pantallaCaratula1.HabilitarBotonExportarXml(true);
        }

        private void pantallaCaratula1_Load(object sender, EventArgs e) {

        }
    }
}

/*
 * Main window that stacks five full-size screens in one place, shows one at a time and runs the
 * workflows they ask for through their events. At startup it checks for a newer version, warns if
 * the web service feed is stale, and loads the caratulas into the list screen. These three steps
 * run one after another, and each disables the window behind a progress dialog. Each import,
 * whether from web service xml, a local file, Excel or a JSON file, calls the library and then, in
 * most cases, reloads the list so it shows the new data. Escape and the screens' back events
 * switch screens through HacerPantallaVisible.
 */
using Privenex.LibWebServiceSelderix;
using Privenex.LibProcesoSelderix;
using Equin.ApplicationFramework;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using Privenex.LibProcesoSelderix.Entidades;
using System.Diagnostics;

namespace Privenex.ProcesoSelderix
{
    public partial class FormPrincipal : Form
    {
        /// <summary>
        /// InitializeComponent sets Text to the designer value, so the title from NombreAplicacion
        /// must be assigned after it.
        /// </summary>
        public FormPrincipal()
        {
            InitializeComponent();

            this.Text = NombreAplicacion;
        }

        /// <summary>
        /// Read from the running assembly's metadata. It is used for the window title and compared
        /// with the published version in ConsultarActualizacion.
        /// </summary>
        public static Version VersionAplicacion
        {
            get { return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version; }
        }

        public static string NombreAplicacion
        {
            get
            {
                return "Proceso Selderix v" + VersionAplicacion.ToString() + " (" + ObtenerFechaDeVersion(VersionAplicacion).ToShortDateString() + ")";
            }
        }

        /// <summary>
        /// The returned value is the fixed base date in the code plus version.Build whole days. For
        /// Build 100, that is the base date plus 100 days.
        /// </summary>
        private static DateTime ObtenerFechaDeVersion(Version version)
        {
            var timeSpan = TimeSpan.FromDays(version.Build);
            timeSpan.Add(TimeSpan.FromSeconds(version.Revision * 2));
            return new DateTime(2000, 1, 1) + timeSpan;
        }

        /// <summary>
        /// Warns when the last xml received by the Selderix web service is older than
        /// MinutosAdvertenciaWebService minutes. For example, with a value of 60, a feed last seen
        /// 61 minutes ago shows the warning. A missing or non-numeric setting throws and is
        /// reported as a connection error.
        /// </summary>
        async Task MostrarAdvertenciaXmlWebService()
        {
            ProgressDialog dialog;
            dialog = new ProgressDialog("Espere mientras se conecta con el web service", FormStartPosition.CenterScreen);
            dialog.SetIndeterminado(true);
            // The progress dialog is shown modeless, so disabling the form is what blocks input
            // while the web service call is awaited.
            this.Enabled = false;
            dialog.Show(this);
            try
            {
                var fechaUltimoXml = await WebServices.ObtenerFechaRecepcionXml();
                var ultimaRecepcionXml = fechaUltimoXml;

                int minutosDiferencia = int.Parse(ConfigurationManager.AppSettings["MinutosAdvertenciaWebService"]);

                // The elapsed time is measured against local DateTime.Now. The comparison is
                // strict, so a gap exactly equal to the limit gives no warning.
                if ((DateTime.Now - ultimaRecepcionXml) > TimeSpan.FromMinutes(minutosDiferencia))
                {
                    MessageBox.Show("La recepcion de archivos desde Selderix dejo de funcionar hace mas de " + minutosDiferencia + " minutos", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception e)
            {
                Program.log.Error("Hubo un error al conectarse con el web service", e);
                MessageBoxConTextbox.Mostrar("Hubo un error al conectarse con el web service", e.Message, "", MessageBoxIcon.Error);
            }
            finally
            {
                // Being in finally, the dialog closes and the form is enabled again on success and
                // on any error.
                dialog.Close();
                this.Enabled = true;
            }
        }

        /// <summary>
        /// All screens are docked Fill at the same location. Hiding every UserControl child before
        /// showing the target leaves only that one visible, and ProcessCmdKey relies on this to
        /// find the current screen.
        /// </summary>
        void HacerPantallaVisible(UserControl pantalla)
        {
            foreach (UserControl c in Controls.OfType<UserControl>())
            {
                c.Visible = false;
            }
            pantalla.Visible = true;
        }

        /// <summary>
        /// Asks Actualizador for the latest version and its download link. Any failure is logged
        /// and shown as a warning, and startup goes on.
        /// </summary>
        async Task ConsultarActualizacion()
        {
            ProgressDialog barra;

            barra = new ProgressDialog("Espere...", FormStartPosition.CenterScreen);
            barra.SetIndeterminado(true);
            this.Enabled = false;
            barra.Show(this);

            try
            {
                var info = await Actualizador.ObtenerUltimaVersion();

                var version = info.Item1;
                var url = info.Item2;

                // The && short-circuits, so the question appears only when the running version is
                // older than the published one.
                if (VersionAplicacion < version && MessageBox.Show("Esta disponible una nueva version del Proceso Selderix. ¿Desea descargarla?", "Actualizacion disponible", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Process.Start with a url hands it to the shell's default handler. The
                    // application keeps running.
                    Process.Start(url);
                }
            }
            catch (Exception e)
            {
                // A TypeInitializationException comes from a static initializer that threw.
                // Unwrapping it puts the real cause into the log and the message.
                if (e is TypeInitializationException)
                    e = e.InnerException;

                Program.log.Error("Hubo un error al consultar la actualizacion", e);
                MessageBoxConTextbox.Mostrar("Hubo un error al consultar la actualizacion", e.Message, "", MessageBoxIcon.Warning);
            }
            finally
            {
                barra.Close();
                this.Enabled = true;
            }
        }

        /// <summary>
        /// Reads every caratula on a worker thread so the UI stays responsive, then hands the list
        /// to the main screen. Any failure here ends the application, because the list screen
        /// cannot work without the data.
        /// </summary>
        async Task CargarCaratulasSelderix()
        {
            ProgressDialog dialog;
            dialog = new ProgressDialog("Espere mientras se carga la base de datos...", FormStartPosition.CenterScreen);
            dialog.SetIndeterminado(true);
            this.Enabled = false;
            dialog.Show(this);
            try
            {
                // The data access object is created and disposed inside the worker. Only the
                // returned collection comes back to the UI thread.
                var caratulas = await TaskEx.Run(() => { using (ProcesoSelderixDA da = new ProcesoSelderixDA()) return da.TodasLasCaratulas(); });

                // After the await, execution resumes on the UI thread through the WinForms
                // synchronization context, so touching formInternos1 here is on the thread that
                // owns it.
                formInternos1.CargarCaratulas(caratulas);
                dialog.Close();
                // Closing and re-enabling happen only on this success path. The failure path ends
                // with Application.Exit.
                this.Enabled = true;
                this.Focus();
            }
            catch (Exception e)
            {
                Program.log.Fatal("Error al cargar internos", e);
                MessageBoxConTextbox.Mostrar("No se pudo cargar los internos desde la base de datos. Verifique que se pueda conectar a la base de datos", e.Message, "Error", MessageBoxIcon.Error);
                Application.Exit();
            }
        }

        /// <summary>
        /// Creates an interno from an xml held by the web service. The dialog supplies the xml id,
        /// the interno and the catalogo. If the interno already exists and the user does not
        /// confirm the overwrite, the handler returns before anything is imported.
        /// </summary>
        async void formInternos1_EventoCrearOperacion(object sender, EventArgs e)
        {
            var idXml = 0;
            var interno = "";
            var catalogo = "";

            if (FormCrearOperacionWebService.Mostrar(out idXml, out interno, out catalogo) == System.Windows.Forms.DialogResult.OK)
            {
                using (ProcesoSelderixDA bd = new ProcesoSelderixDA())
                {
                    if (bd.ExisteCaratulaSelderix(interno) && MessageBox.Show("El interno " + interno + " ya existe. ¿Esta seguro que desea sobreescribirlo?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                        return;
                }

                ProgressDialog dialog;

                dialog = new ProgressDialog("Espere mientras se importa la operacion...", FormStartPosition.CenterScreen);
                dialog.SetIndeterminado(true);

                // The whole import runs on the thread pool. UI work inside it, meaning the
                // progress dialog and the result windows, is queued to the UI thread with
                // BeginInvoke.
                await TaskEx.Run(async () =>
                {
                    try
                    {
                        // ShowDialog is queued to the UI thread, so the progress dialog is modal
                        // there while this worker goes on. It is closed after the worker finishes.
                        BeginInvoke((Action)(() => dialog.ShowDialog()));

                        Program.log.Debug("Obteniendo xml con id " + idXml);
                        var xml = await WebServices.ObtenerContenidoXml(idXml);
                        Program.log.Debug("XML con id " + idXml + " contenido");

                        // Malformed contents make Parse throw. The catch below then reports the
                        // error, and the xml is not marked as processed.
                        var documento = XDocument.Parse(xml.Contenido);

                        switch (xml.Tipo)
                        {
                            case TipoXML.SIMI:
                                List<ArticuloErrorNCM> erroresNcm;
                                List<AlertaIntervencion> alertasIntervenciones;
                                // ImportarImpo returns, through out lists, the articles with NCM
                                // errors and the intervention alerts. The combined window is shown
                                // only if at least one list has entries.
                                XML.ImportarImpo(interno, catalogo, xml.FechaAlta, documento, out erroresNcm, out alertasIntervenciones);
                                {
                                    if (erroresNcm.Count > 0 || alertasIntervenciones.Count > 0)
                                    {
                                        // BeginInvoke does not wait, so the worker goes on to mark
                                        // the xml as processed while the result window is still
                                        // open.
                                        BeginInvoke((Action)(() =>
                                        {
                                            Form formulario = new FormUnirUserControl(new FormListadoArticulosErrorNcm(erroresNcm), new FormListadoAlertasIntervenciones(interno, alertasIntervenciones));
                                            formulario.ShowDialog(this);
                                        }));
                                    }
                                }
                                break;
                            // A final import is not stored as an internos entry. Its customs
                            // document is sent back to Selderix instead, so the interno and
                            // catalogo chosen in the dialog are not used here.
                            case TipoXML.ImpoDefinitivo:
                                ImportarImpoDefinitivo(documento);
                                break;
                            case TipoXML.Expo:
                                List<ArticuloAdvertenciaNcmEstampilla> advEstampilla;
                                XML.ImportarExpo(interno, catalogo, xml.FechaAlta, documento, out erroresNcm, out advEstampilla, out alertasIntervenciones);
                                {
                                    if (erroresNcm.Count > 0 || advEstampilla.Count > 0 || alertasIntervenciones.Count > 0)
                                    {
                                        BeginInvoke((Action)(() =>
                                        {
                                            Form formulario = new FormUnirUserControl(new FormListadoArticulosErrorNcm(erroresNcm), new FormListadoNcmEstampilla(advEstampilla), new FormListadoAlertasIntervenciones(interno, alertasIntervenciones));
                                            formulario.ShowDialog(this);
                                        }));
                                    }
                                }
                                break;
                        }

                        Program.log.Debug("Marcando xml " + idXml + " como procesado");
                        // Reached only if nothing above threw, so a failed import never calls
                        // MarcarXmlComoProcesado.
                        await WebServices.MarcarXmlComoProcesado(idXml);
                    }
                    catch (Exception ex)
                    {
                        Program.log.Error("Error al importar operacion con id " + idXml, ex);
                        // This catch is inside the worker lambda, so errors do not reach the
                        // awaiting code. That code still closes the dialog and reloads the list.
                        MessageBoxConTextbox.Mostrar("Hubo un error al generar el interno", ex.Message, "Error", MessageBoxIcon.Error);
                    }
                });

                dialog.Close();

                // Reloads so the list shows the new or overwritten interno. It runs even after an
                // import error.
                await CargarCaratulasSelderix();
            }
        }

        private async void FormPrincipal_Load(object sender, EventArgs e)
        {
            /// Mostramos pantalla principal
            HacerPantallaVisible(formInternos1);

            // Mono raises Load inside CreateHandle, which on return disables the window while Enabled is false, and the
            // main form's Enabled = true never enables it again (no mouse or keyboard): the steps start after it.
            await Task.Yield();
            // The three startup steps are awaited in turn, so only one progress dialog and one
            // disable/enable pair are active at a time.
            await ConsultarActualizacion();
            /// Si ta pasao mucho tiempo desde que se recibio un xml advertimos
            await MostrarAdvertenciaXmlWebService();

            // Loaded last. If it fails, the application exits.
            await CargarCaratulasSelderix();
        }

        private void formInternos1_EventoSeleccionarCaratula(object sender, CaratulaSelderixEventArgs e)
        {
            // The detail screen is filled before it becomes visible, so it never shows the
            // previous caratula.
            formDatosCaratula1.CargarCaratula(e.InternoCaratula);
            HacerPantallaVisible(formDatosCaratula1);
        }

        private async void formDatosCaratula1_EventoBotonVolver(object sender, EventArgs e)
        {
            // Reloads before returning so changes made on the detail screen appear in the list.
            await CargarCaratulasSelderix();

            HacerPantallaVisible(formInternos1);
        }

        private void formInternos1_EventoVerOficializaciones(object sender, EventArgs e)
        {
            HacerPantallaVisible(formOficializaciones1);
        }

        private void formOficializaciones1_EventoVolver(object sender, EventArgs e)
        {
            HacerPantallaVisible(formInternos1);
        }

        /// <summary>
        /// Sends the return document of a final import to Selderix as a DOC_ADUANA attachment whose
        /// name is a timestamp. Whether or not the send succeeds, an event is saved for the interno
        /// and the return files are stored.
        /// </summary>
        void ImportarImpoDefinitivo(XDocument documento)
        {
            // The out values give the despacho number, used in messages, and the interno, used for
            // the log file, the saved event and the stored files.
            string intDespacho, intumaneo;
            // The same timestamp names the attachment sent to Selderix and keys the stored return
            // file, so the two match.
            var nombreAdjunto = LibProcesoSelderix.MetodosExtension.GenerarTimeStamp(DateTime.Now);
            var respuesta = XML.GenerarArchivoDevolucionImpoDefinitivo(documento, out intDespacho, out intumaneo);

            string mensaje;

            // Impo_Definitiva is set only after a successful send. After a failure, null is passed
            // to GuardarArchivosDevolucion.
            EstadoOperacion? estadoOperacion;
            if (WebServices.EnviarDevolucion(nombreAdjunto, "DOC_ADUANA", respuesta, out mensaje))
            {
                Logs.LogArchivo(intumaneo).Info("Se ha enviado la devolucion de la impo definitiva. Queda pendiente la devolucion de las fechas");
                MessageBox.Show("Se envio la devolucion del despacho " + intDespacho + " exitosamente", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                estadoOperacion = EstadoOperacion.Impo_Definitiva;
            }
            else
            {
                Logs.LogArchivo(intumaneo).Error("Se ha enviado la devolucion de la impo definitiva. El web service de selderix devolvio el siguiente error: " + mensaje);
                MessageBoxConTextbox.Mostrar("Hubo un error al enviar la devolucion del despacho " + intDespacho + " a Selderix.", mensaje, "Error", MessageBoxIcon.Warning);
                estadoOperacion = null;
            }
            using (var db = new ProcesoSelderixDA())
            {
                // The event message is the text that EnviarDevolucion returned through its out
                // parameter.
                var evento = new EventoCaratulaSelderix() { Interno = intumaneo, Fecha = DateTime.Now, Mensaje = mensaje };
                db.AgregarEventoCaratula(evento);
                db.GuardarCambios();
            }

            XML.GuardarArchivosDevolucion(intumaneo, estadoOperacion, intDespacho, new Dictionary<string, XDocument>(){
                    { nombreAdjunto, respuesta },
                });
        }

        /// <summary>
        /// Imports an operation from a local xml file. The type chosen in the dialog is checked
        /// against the document's own aduana/documento value before the matching import runs. An
        /// existing interno needs the same overwrite confirmation as the web service path.
        /// </summary>
        async void formInternos1_EventoCrearOperacionDesdeArchivo(object sender, EventArgs e)
        {
            string pathArchivo, interno, idCatalogo;
            TipoOperacion tipoOperacion;

            var respuesta = FormCrearOperacion.Mostrar(out pathArchivo, out interno, out idCatalogo, out tipoOperacion);

            if (respuesta == System.Windows.Forms.DialogResult.OK)
            {
                using (var bd = new ProcesoSelderixDA())
                {
                    if (bd.ExisteCaratulaSelderix(interno) && MessageBox.Show("El interno " + interno + " ya existe. ¿Esta seguro que desea sobreescribirlo?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                        return;
                }

                ProgressDialog dialog;

                dialog = new ProgressDialog("Espere mientras se importa la operacion...", FormStartPosition.CenterScreen);
                dialog.SetIndeterminado(true);
                this.Enabled = false;
                dialog.Show(this);

                try
                {
                    Action importar = () =>
                    {
                        // The lambda runs on a worker through TaskEx.Run. Any exception it throws
                        // is rethrown by the await below and reaches the catch.
                        var documento = XML.CargarDocumentoDeArchivo(pathArchivo);

                        if (tipoOperacion == TipoOperacion.SIMI)
                        {
                            // If dados_embarque, aduana or documento is missing, Element returns
                            // null and the next access throws. The catch reports that as an import
                            // error.
                            string tipoDocumento = documento.Root.Element("dados_embarque").Element("aduana").Element("documento").Value;

                            if (tipoDocumento != "SIMI")
                            {
                                throw new Exception("La operacion de importacion seleccionada no corresponde a una SIMI");
                            }

                            List<ArticuloErrorNCM> erroresNcm;
                            List<AlertaIntervencion> alertasIntervenciones;
                            // DateTime.Now is used as the fecha de alta because a local file has
                            // no web service receipt date.
                            XML.ImportarImpo(interno, idCatalogo, DateTime.Now, documento, out erroresNcm, out alertasIntervenciones);
                            {
                                if (erroresNcm.Count > 0 || alertasIntervenciones.Count > 0)
                                {
                                    BeginInvoke((Action)(() =>
                                    {
                                        Form formulario = new FormUnirUserControl(new FormListadoArticulosErrorNcm(erroresNcm), new FormListadoAlertasIntervenciones(interno, alertasIntervenciones));
                                        formulario.ShowDialog(this);
                                    }));

                                    return;
                                }
                            }
                        }
                        else if (tipoOperacion == TipoOperacion.Expo)
                        {
                            List<ArticuloErrorNCM> erroresNcm;
                            List<ArticuloAdvertenciaNcmEstampilla> advEstampilla;
                            List<AlertaIntervencion> alertasIntervenciones;
                            XML.ImportarExpo(interno, idCatalogo, DateTime.Now, documento, out erroresNcm, out advEstampilla, out alertasIntervenciones);
                            {
                                if (erroresNcm.Count > 0 || advEstampilla.Count > 0 || alertasIntervenciones.Count > 0)
                                {
                                    BeginInvoke((Action)(() =>
                                    {
                                        Form formulario = new FormUnirUserControl(new FormListadoArticulosErrorNcm(erroresNcm), new FormListadoNcmEstampilla(advEstampilla), new FormListadoAlertasIntervenciones(interno, alertasIntervenciones));
                                        formulario.ShowDialog(this);
                                    }));

                                    return;
                                }
                            }
                        }
                        else if (tipoOperacion == TipoOperacion.ImpoDefinitiva)
                        {
                            // For a final import, any document value except "SIMI" is accepted.
                            string tipoDocumento = documento.Root.Element("dados_embarque").Element("aduana").Element("documento").Value;

                            if (tipoDocumento == "SIMI")
                            {
                                throw new Exception("La operacion de importacion seleccionada no corresponde a una importacion definitiva");
                            }
                            ImportarImpoDefinitivo(documento);
                        }


                    };

                    await TaskEx.Run(importar);
                }
                catch (Exception ex)
                {
                    Program.log.Error("Error al importar operacion", ex);
                    MessageBoxConTextbox.Mostrar("Hubo un error al importar el/los archivo(s) seleccionados", ex.Message, "Error", MessageBoxIcon.Error);
                }
                finally
                {
                    dialog.Close();
                    this.Enabled = true;
                }

                // Runs after the finally, so the list is reloaded on success and on error.
                await CargarCaratulasSelderix();
            }
        }

        /// <summary>
        /// On Escape, a screen that implements IPantallaSecundaria raises its own back event, so
        /// this form's handler for that event chooses where to go. Any other screen returns to the
        /// main list. Returning true marks the key as handled, so child controls do not also get
        /// it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                var pantallaActual = Controls.OfType<UserControl>().FirstOrDefault(u => u.Visible);

                if (pantallaActual != null && pantallaActual is IPantallaSecundaria)
                {
                    ((IPantallaSecundaria)pantallaActual).LlamarEventoVolver();
                    return true;
                }
                HacerPantallaVisible(formInternos1);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Reads the intervention alerts for the interno and shows them in a modal window. An empty
        /// result gives an information message instead.
        /// </summary>
        private void formDatosCaratula1_EventoBotonIntervenciones(object sender, CaratulaSelderixEventArgs e)
        {
            using (ProcesoSelderixDA da = new ProcesoSelderixDA())
            {
                var intervenciones = da.SeleccionarAlertasIntervenciones(e.InternoCaratula);

                if (intervenciones.Count == 0)
                {
                    MessageBox.Show("Este interno no tiene intervenciones", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    new FormListadoAlertasIntervenciones(e.InternoCaratula, intervenciones).ToForm("", false).ShowDialog();
                }
            }
        }

        private void formIntervenciones1_EventoBotonVolver(object sender, EventArgs e)
        {
            HacerPantallaVisible(formDatosCaratula1);
        }

        private void formVistaPreviaExcel1_EventoBotonVolver(object sender, EventArgs e)
        {
            HacerPantallaVisible(formInternos1);
        }

        private void formInternos1_EventoVerExcel(object sender, EventArgs e)
        {
            HacerPantallaVisible(formVistaPreviaExcel1);
        }

        private void formInternos1_EventoImportarExcelInterlog(object sender, EventArgs e)
        {
            // The same dialog is shared with the intervenciones import, which turns Multiselect
            // off, so it is turned back on here each time.
            openFileDialogExcel.Multiselect = true;
            if (openFileDialogExcel.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    List<Excel.ErrorArticuloInterlog> erroresArticulos;

                    // Quantities are checked only when the setting is exactly "1". A missing
                    // setting or any other value gives true.
                    var articulosCorrectos = ConfigurationManager.AppSettings["ControlarCantidadesExcelInterlog"] != "1";
                    var res = Excel.ImportarExcelInterlog(openFileDialogExcel.FileNames, articulosCorrectos, out erroresArticulos);

                    // A false result means some articles failed. They are listed next to the
                    // selected file names.
                    if (res)
                    {
                        MessageBox.Show("Se importaron los datos exitosamente", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        new FormListadoErroresArticulosInterlog(openFileDialogExcel.FileNames, erroresArticulos).ShowDialog();
                    }
                }
                catch (Exception ex)
                {
                    Program.log.Error("Error al importar los excel", ex);
                    MessageBoxConTextbox.Mostrar("Error al importar los excel", ex.Message, "Error", MessageBoxIcon.Error);
                }
            }
        }

        private void formVistaPreviaExcel1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads a JSON file, deserializes it into a CaratulaSelderix and saves it. The list is
        /// reloaded whether the import succeeded or failed.
        /// </summary>
        async void formInternos1_EventoImportarCaratula(object sender, EventArgs e)
        {
            DialogResult resultado = openFileDialogSelderix.ShowDialog();
            if (resultado == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    var contenido = File.ReadAllText(openFileDialogSelderix.FileName);

                    var caratulaSelderix = Newtonsoft.Json.JsonConvert.DeserializeObject<Privenex.LibProcesoSelderix.Entidades.CaratulaSelderix>(contenido);

                    using (var bd = new ProcesoSelderixDA())
                    {
                        bd.AgregarCaratula(caratulaSelderix);
                        bd.GuardarCambios();
                    }
                }
                catch (Exception ex)
                {
                    Program.log.Error("Error al importar caratula desde " + openFileDialogSelderix.FileName, ex);
                    MessageBoxConTextbox.Mostrar("Hubo un error al importar la caratula", ex.Message, "Error", MessageBoxIcon.Error);
                }

                await CargarCaratulasSelderix();
            }
        }

        /// <summary>
        /// Each report handler opens its own modal form, so the main window is blocked until that
        /// form is closed.
        /// </summary>
        private void formInternos1_EventoVerReporteEntregadas(object sender, EventArgs e)
        {
            FormReporteEntregadas form = new FormReporteEntregadas();
            form.ShowDialog();
        }

        private void formInternos1_EventoVerReporteREM1(object sender, EventArgs e)
        {
            FormReporteREM1 form = new FormReporteREM1();
            form.ShowDialog();
        }

        private void formInternos1_EventoVerReporteSufijos(object sender, EventArgs e)
        {
            FormCargaExcelReporteSufijos form = new FormCargaExcelReporteSufijos();
            form.ShowDialog();
        }

        private void formInternos1_EventoVerReporteLiquidacion(object sender, EventArgs e)
        {
            FormReporteLiquidacion formReporteLiquidacion = new FormReporteLiquidacion();
            formReporteLiquidacion.ShowDialog();
        }

        private void formInternos1_EventoImportarExcelIntervenciones(object sender, EventArgs e)
        {
            // Only one file is accepted here. The Interlog import sets Multiselect back to true.
            openFileDialogExcel.Multiselect = false;

            if (openFileDialogExcel.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                try
                {
                    // Returns the duplicated articles, and the data is reported as imported either
                    // way. For example, three duplicates give a warning that ends with "habian 3
                    // articulos duplicados."
                    var articulosDuplicados = Excel.ImportarExcelIntervenciones(openFileDialogExcel.FileName);
                    int cantidadArticulosDoble = articulosDuplicados.Count();
                    if (cantidadArticulosDoble == 0)
                    {
                        MessageBox.Show("Se importaron los datos exitosamente", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Se importaron los datos exitosamente, pero habian " + cantidadArticulosDoble + " articulos duplicados.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch (Exception ex)
                {
                    Program.log.Error("Error al importar los excel", ex);
                    MessageBoxConTextbox.Mostrar("Error al importar los excel", ex.Message, "Error", MessageBoxIcon.Error);
                }
            }
        }
    }
}

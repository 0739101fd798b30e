/*
 * Lets the user fill in and save the data for one customs clearance, then turn it into a PDF
 * either on this machine or through the web service. On load the form reads the clearance, the
 * stored importer and seller, and the default data for each anexo, and builds one tab and control
 * per anexo. Data saved earlier in an Operacion then replaces those defaults. Guardar writes the
 * importer and seller records and the Operacion from the shared importer and exporter fields plus
 * each anexo control. The send and preview buttons call Guardar first and only go on to the HTTP
 * calls when it returns true.
 */
using privenex.simi.cliente.Helpers;
using Flurl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using privenex.simi.DAL;
using privenex.simi.entidades;
using privenex.simi.cliente.DA;

namespace privenex.simi.cliente
{
    public partial class FormCargaDatos : Form
    {

        /// <summary>
        /// Intercepts Escape before the focused control sees it, so Escape closes the form from any
        /// field. Returning true marks the key as handled, and every other key goes through the
        /// base implementation.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Clearance identifier given to the constructor. It is the key for every data lookup, web
        /// service query and local PDF folder in this form.
        /// </summary>
        private string despacho;
        /// <summary>
        /// True when an importer record exists for this clearance's CUIT. That happens when one is
        /// found on load, picked in the selector, or added by Guardar. Guardar uses it to choose
        /// between modifying and adding the importer.
        /// </summary>
        private bool importadorExiste;
        /// <summary>
        /// Set only by the importer selector and cleared by Guardar once the picked importer has
        /// been written to the clearance. This keeps the assignment from being repeated on later
        /// saves.
        /// </summary>
        private bool importadorAsignado;
        /// <summary>
        /// Clearance header read on load. Guardar updates its importer CUIT and name when an
        /// importer is picked, and reads them back when it builds the importer record.
        /// </summary>
        private privenex.simi.DAL.Entities.CARATULA_CARATULA datosDespacho;
        /// <summary>
        /// Stays null until an Operacion is found on load or created by Guardar. After any Guardar
        /// that returns true it is non-null, and the send paths depend on that.
        /// </summary>
        private privenex.simi.cliente.DA.Operacion datosOperacion = null;
        /// <summary>
        /// Key that StringCipher.Encrypt uses to encrypt the AFIP password before it is placed in
        /// the remote send request.
        /// </summary>
        private static string passwordCifrado = "PLACEHOLDER_CIPHER_KEY";

        /// <summary>
        /// One control per anexo tab, added in the same order as the tabs. The controls are matched
        /// to saved and reloaded data by their anexo value.
        /// </summary>
        List<ControlAnexo> controlesAnexo = new List<ControlAnexo>();
        
        /// <summary>
        /// Filled only when the EstadoDespacho query returns 200. It holds the error list that the
        /// activity button shows.
        /// </summary>
        private privenex.simi.entidades.HistorialErrores historialErrores;

        /// <summary>
        /// Stores the clearance and puts it in the title. In local mode the main button becomes
        /// plain PDF generation, and the preview button is hidden in favour of Cerrar, which the
        /// designer places at the same spot.
        /// </summary>
        public FormCargaDatos(string despacho)
        {            
            InitializeComponent();
            this.despacho = despacho;
            this.Text = "Cargar datos de " + despacho + " - " + Program.NombrePrograma;
            var config = new AppConfig();
            
            if (config.ModoLocal)
            {
                btnEnviarPDF.Text = "Generar PDF";
                btnVistaPreviaPdf.Visible = false;
                btnCerrar.Visible = true;
            }
        }

        /// <summary>
        /// Shared Enter handler for the Campo fields, the anexo controls and both phone boxes.
        /// ControlFinder looks up the control that follows the sender, and that control is
        /// selected, so Enter works like Tab.
        /// </summary>
        private void EventoEnterCampos(object sender, KeyEventArgs e)
        {
            var c = new ControlFinder(this);
            c.FindNextControl((Control)sender).Select();
        }

        /// <summary>
        /// Builds the form in a fixed order: clearance header, anexo defaults, importer, seller,
        /// anexo tabs, saved operation, saved anexo data, then the remote status. Saved data is
        /// applied last, so it overwrites the defaults and the database values loaded before it.
        /// </summary>
        private async void FormCargaDatos_Load(object sender, EventArgs e)
        {
            var config = new AppConfig();
            this.datosDespacho = AccesoDatos.SelectDatosDespacho(this.despacho);
            var listaDatos = privenex.simi.importDatos.ImportadorDatosAnexos.Importar(despacho, config.DatosDescripcionPorDefecto);
            // A clearance with no articles under an SYDELIA position has nothing to load, so the form
            // closes right away.
            if (listaDatos.Count == 0)
            {
                MessageBox.Show("El despacho seleccionado no tiene ningún articulo que pertenece a una posición con SYDELIA.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
                return;
            }

            // A stored importer fills all the importer fields. Without one, only the CUIT and name
            // come from the clearance header, and importadorExiste stays false so Guardar will try
            // to add the importer.
            var importador = AccesoDatos.BuscarImportador(despacho);
            if (importador != null)
            {
                txtCodigoTelefonoImpo.Text = importador.CodigoTelefono;
                campoCuitImpo.TextoTextBox = importador.Cuit;
                campoRazonSocialImpo.TextoTextBox = importador.Nombre;
                campoDomicilioImpo.TextoTextBox = importador.Domicilio;
                txtNroTelefonoImpo.Text = importador.Telefonos;
                campoCorreoImpo.TextoTextBox = importador.email;
                importadorExiste = true;
            }
            else
            {
                importadorExiste = false;
                campoCuitImpo.TextoTextBox = datosDespacho.CUIT_IMPO_EXPO;
                campoRazonSocialImpo.TextoTextBox = datosDespacho.NOMBRE_IMPO_EXPO;
            }
            // The selector is enabled only when no importer record exists and the header CUIT is
            // made entirely of 'X' characters. For example "XXXXXXXXXXX" enables it, while a real
            // CUIT or any found importer disables it.
            btnSeleccionarImportador.Enabled = !importadorExiste && datosDespacho.CUIT_IMPO_EXPO.All((char c) => { return c == 'X'; });


            // A stored seller fills name, country and address. Otherwise only the name comes from
            // the header's buyer/seller field, and country and address are left empty.
            var vendedor = AccesoDatos.BuscarVendedor(despacho);
            if (vendedor != null)
            {
                campoRazonSocialExpo.TextoTextBox = vendedor.nombre;
                campoPaisExpo.TextoTextBox = vendedor.paisdelexportador;
                campoDomicilioExpo.TextoTextBox = vendedor.domicilio;
            }
            else
            {
                campoRazonSocialExpo.TextoTextBox = datosDespacho.COMPRADOR_VENDEDOR;
            }


            // Each anexo returned by the import gets its own control from the factory, loaded with
            // the default data and placed in a new tab named after the anexo. Its Enter key is
            // wired to the shared focus handler.
            foreach (var d in listaDatos)
            {
                var nuevoControl = ControlAnexoFactory.GetControlAnexo(d.Anexo);
                var nuevaTab = new TabPage(d.Anexo);
                nuevoControl.CargarDatos(d);
                nuevoControl.EventoEnterCampo += new KeyEventHandler(EventoEnterCampos);
                nuevoControl.Dock = DockStyle.Fill;
                nuevaTab.Controls.Add(nuevoControl);
                controlesAnexo.Add(nuevoControl);
                tabAnexos.TabPages.Add(nuevaTab);
            }

            lblDespacho.Text = despacho;

            // A saved operation brings back the observations, the extra file path and, when
            // present, the ticket number. CargarHistorialErrores may later overwrite the label
            // that shows it.
            datosOperacion = privenex.simi.cliente.DA.AccesoDatosAplicacion.SeleccionarOperacion(despacho);
            if (datosOperacion != null)
            {

                campoObservaciones.TextoTextBox = datosOperacion.Observaciones;
                txtArchivoAdicional.Text = datosOperacion.PathArchivoAdicional;

                if (!String.IsNullOrEmpty(datosOperacion.NroTicket))
                {
                    lblNroTicket.Visible = true;
                    lblNroTicket.Text = "Nro Ticket: " + datosOperacion.NroTicket;
                }               
            }


            // The combo is set to the configured default before the handler is attached. That way
            // this first assignment does not run a second import that reloads every anexo control.
            cboDatosDescripcion.SelectedIndex = config.DatosDescripcionPorDefecto;
            cboDatosDescripcion.SelectedIndexChanged += cboDatosDescripcion_SelectedIndexChanged;

            //Si hay datos guardados, cargar los datos guardados y remplazar los datos por defecto que se habian cargado
            if (datosOperacion != null && datosOperacion.DatosSYDELIA != null)
            {
                // Only saved rows whose anexo is still among the imported anexos count. Every
                // saved row carries the same copy of the importer and exporter fields, because
                // Guardar writes the shared values into each row, so the first matching row is
                // enough to restore them.
                var primer = datosOperacion.DatosSYDELIA.Where(d => listaDatos.Select(l => l.Anexo).Contains(d.Anexo)).FirstOrDefault();
                //obtengo los datos del primer anexo y lo cargo en los controles importador/esportador que estan afuera
                if (primer != null)
                {
                    txtCodigoTelefonoImpo.Text = primer.CodigoTelImportador;
                    txtNroTelefonoImpo.Text = primer.TelefonoImportador;
                    campoDomicilioImpo.TextoTextBox = primer.DomicilioImportador;
                    campoCorreoImpo.TextoTextBox = primer.CorreoImportador;

                    campoDomicilioExpo.TextoTextBox = primer.DomicilioExportador;
                    campoPaisExpo.TextoTextBox = primer.PaisExportador;
                    campoRazonSocialExpo.TextoTextBox = primer.RazonSocialExportador;

                    foreach (var control in controlesAnexo)
                    {
                        // Each control looks up its own saved row by anexo. A control without a
                        // saved row keeps the defaults it got from CargarDatos.
                        var datosAnexoActual = datosOperacion.DatosSYDELIA.FirstOrDefault(d => d.Anexo == control.anexo);
                        if (datosAnexoActual != null)
                        {
                            control.CargarDatosGuardados(datosAnexoActual);
                        }
                    }
                }
            }
           
            // The status query runs after all local data is in place. Observaciones gets the focus
            // only after it finishes.
            await CargarHistorialErrores();

            this.campoObservaciones.Select();
        }

        /// <summary>
        /// When the user picks another description option, every anexo is imported again with that
        /// option and each result is loaded into the control with the same anexo. This replaces any
        /// values the user had typed in those controls.
        /// </summary>
        private void cboDatosDescripcion_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (var datos in privenex.simi.importDatos.ImportadorDatosAnexos.Importar(despacho, cboDatosDescripcion.SelectedIndex))
            {
                controlesAnexo.First(c => c.anexo == datos.Anexo).CargarDatos(datos);
            }
        }

        /// <summary>
        /// Same action as btnCerrar_Click_1, closing the form without saving.
        /// </summary>
        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns a web service payload holding only the shared importer and exporter fields. The
        /// nested initializers without new assign into the Importador and Exportador objects that
        /// DatosWebService already holds, so those objects must exist after construction.
        /// </summary>
        private DatosWebService ObtenerDatosImpoExpo()
        {
            var datos = new DatosWebService
            {
                Importador = { Correo = campoCorreoImpo.TextoTextBox, Domicilio = campoDomicilioImpo.TextoTextBox, Telefono = txtNroTelefonoImpo.Text, Telefono_codigo = txtCodigoTelefonoImpo.Text },
                Exportador = { Apellido_nombre_razonsocial = campoRazonSocialExpo.TextoTextBox, Domcilio = campoDomicilioExpo.TextoTextBox, Pais = campoPaisExpo.TextoTextBox }
            };

            return datos;
        }

        /// <summary>
        /// Copies the shared importer and exporter fields into one saved anexo row. Guardar calls
        /// it for every row, so all rows of an operation hold identical copies.
        /// </summary>
        private void ObtenerDatosImpoExpoParaGuardar(DA.DatosSYDELIA datos)
        {
            datos.CodigoTelImportador = txtCodigoTelefonoImpo.Text;
            datos.CorreoImportador = campoCorreoImpo.TextoTextBox;
            datos.DomicilioImportador = campoDomicilioImpo.TextoTextBox;
            datos.TelefonoImportador = txtNroTelefonoImpo.Text;

            datos.DomicilioExportador = campoDomicilioExpo.TextoTextBox;
            datos.PaisExportador = campoPaisExpo.TextoTextBox;
            datos.RazonSocialExportador = campoRazonSocialExpo.TextoTextBox;
        }

        /// <summary>
        /// Handler for the preview button. It saves first and downloads the PDF for preview only
        /// when the save worked and the app is not in local mode.
        /// </summary>
        private async void btnGenerarPdf_Click(object sender, EventArgs e)
        {
            if (Guardar())
            {
                var config = new AppConfig();
                if (!config.ModoLocal)
                {
                    await DescargarPDF();
                }
            }
        }

        /// <summary>
        /// Sets the status label from the local state or the web service. A locally finalized
        /// operation gives a fixed message and makes no request.
        /// </summary>
        private async Task CargarHistorialErrores()
        {
            var config = new AppConfig();

            if (datosOperacion != null && datosOperacion.Estado == DA.EstadoOperacion.FinalizadoLocalmente)
            {
                lblNroTicket.Text = "El PDF de la operacion fue generado localmente";
                lblNroTicket.Visible = true;
            }
            else
            {
                // GET request to the EstadoDespacho segment of the configured controller address,
                // with the clearance as the despacho query parameter.
                string url = config.DireccionSimiController.AppendPathSegment("EstadoDespacho").SetQueryParam("despacho", despacho);
                try
                {
                    HttpResponseMessage respuesta = await Program.HttpClient.Value.GetAsync(url);
                    string texto = await respuesta.Content.ReadAsStringAsync();
                    if (respuesta.StatusCode == HttpStatusCode.OK)
                    {
                        try
                        {
                            // The activity button is enabled only when the state is ConError. That
                            // is why historialErrores is set whenever that button can be clicked.
                            // A state outside the three cases keeps the label's earlier text but
                            // still makes it visible.
                            historialErrores = JsonConvert.DeserializeObject<HistorialErrores>(texto);
                            this.BeginInvoke(() =>
                            {
                                btnErroresDespacho.Enabled = historialErrores.EstadoDespacho == HistorialErrores.Estado.ConError;
                                switch (historialErrores.EstadoDespacho)
                                {
                                    case HistorialErrores.Estado.Finalizado_Ok:
                                        lblNroTicket.Text = "Operación enviada a Afip. Nro Ticket: " + historialErrores.NroTicket;
                                        break;
                                    case HistorialErrores.Estado.ConError:
                                        lblNroTicket.ForeColor = Color.Red;
                                        lblNroTicket.Text = "Operación tuvo error al ser enviada a Afip";
                                        break;
                                    case HistorialErrores.Estado.Procesando:
                                        lblNroTicket.Text = "Operación pendiente de ser procesada";
                                        break;
                                }
                                lblNroTicket.Visible = true;
                            });
                        }
                        catch (Exception ex)
                        {
                            Privenex.Util.Log.Logger.Error("Error al deserializar objeto historial errores", ex);
                            // The rethrow goes to the outer catch below, so a response that cannot
                            // be deserialized ends up as the red "error al obtener actividad"
                            // label.
                            throw;
                        }
                    }
                    else if (respuesta.StatusCode == HttpStatusCode.NotFound)
                    {
                        this.BeginInvoke(() =>
                        {
                            lblNroTicket.Text = "Operación todavía no fue enviada";
                            lblNroTicket.Visible = true;
                        });

                    }
                    else
                    {
                        Privenex.Util.Log.Logger.Error("Error al obtener actividad de la operacion");
                        Privenex.Util.Log.Logger.Error(texto);
                        this.BeginInvoke(() =>
                        {
                            lblNroTicket.ForeColor = Color.Red;
                            lblNroTicket.Text = "Error al obtener actividad de la operación";
                            lblNroTicket.Visible = true;
                        });

                    }
                }
                catch (Exception ex)
                {
                    Privenex.Util.Log.Logger.Error("Error al buscar historial de errores desde web service", ex);
                    this.BeginInvoke(() =>
                    {
                        lblNroTicket.ForeColor = Color.Red;
                        lblNroTicket.Text = "Error al obtener actividad de la operación";
                        lblNroTicket.Visible = true;
                    });
                }
            }
        }

        /// <summary>
        /// Downloads the PDF from the service and shows it in the preview. The request carries one
        /// DatosWebService per anexo control, each made from the shared importer and exporter
        /// fields and then completed by that control.
        /// </summary>
        private async Task DescargarPDF()
        {
            var config = new AppConfig();
            var datos = new List<DatosWebService>();
            foreach (var control in controlesAnexo)
            {
                var datosEnControl = ObtenerDatosImpoExpo();
                control.ObtenerDatosCargados(datosEnControl);
                datos.Add(datosEnControl);
            }
            var pedido = new PedidoProcesoPdf
            {
                DatosSimis = datos,
                CortarPaginas = !config.IncluirTodasLasPaginasEnPdf,
                Despacho = despacho
            };

            string json = JsonConvert.SerializeObject(pedido);
            string url = config.DireccionSimiController.AppendPathSegment("Descargar");

            try
            {
                var respuesta = await this.EjecutarConProgressDialog("Espere mientras se descarga el pdf...", Program.HttpClient.Value.PostAsync(url, new StringContent(json, Encoding.UTF8, "application/json")));
                if (respuesta.StatusCode == HttpStatusCode.OK)
                {
                    var respContent = await respuesta.Content.ReadAsByteArrayAsync();
                    // Every download writes to the same pdf.pdf in the temp folder, replacing the
                    // previous one. The preview gets a null clearance for this path.
                    string pathArchivoTemporal = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "pdf.pdf");
                    System.IO.File.WriteAllBytes(pathArchivoTemporal, respContent);

                    this.BeginInvoke(() =>
                    {
                        VistaPrevia.Get().MostrarVistaPrevia(null, pathArchivoTemporal);
                    });

                }
                else if (respuesta.StatusCode == HttpStatusCode.NotFound)
                {
                    MessageBox.Show("No se encuentra el pdf", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    await MostrarErrorDeHttpResponse("Hubo un error al descargar el pdf", respuesta);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hubo un error al descargar el pdf: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Closes the form whatever Guardar returns. On failure Guardar has already shown its error
        /// message.
        /// </summary>
        private void btnGuardarDatosIngresados_Click(object sender, EventArgs e)
        {
            Guardar();
            this.Close();
        }

        /// <summary>
        /// Saves in three steps. First it applies an importer picked in the selector to the
        /// clearance. Then it upserts the importer and seller records, except with Zaltano data.
        /// Last it creates or updates the Operacion. It returns false, without saving the
        /// operation, if the record step fails, and false if the operation step fails.
        /// </summary>
        private bool Guardar()
        {
            // Only a selector pick sets importadorAsignado. The header CUIT and name are copied
            // from the fields and saved against the clearance, so the importer record built below
            // uses the picked CUIT.
            if (importadorExiste && importadorAsignado)
            {
                datosDespacho.CUIT_IMPO_EXPO = campoCuitImpo.TextoTextBox;
                datosDespacho.NOMBRE_IMPO_EXPO = campoRazonSocialImpo.TextoTextBox;
                AccesoDatos.AsignarImportadorADespacho(datosDespacho.DESPACHO, campoCuitImpo.TextoTextBox, campoRazonSocialImpo.TextoTextBox);
                importadorAsignado = false;
            }

            // Importer and seller records are written only when the data source is not Zaltano. The
            // operation itself is saved either way.
            if (!AccesoDatos.UsandoDatosZaltano)
            {
                // The importer record is built from the header CUIT and name plus the editable
                // contact fields.
                try
                {
                    var importador2 = new DAL.Entities.MOA_CuitImportadores
                    {
                        CuitImportador = datosDespacho.CUIT_IMPO_EXPO,
                        NombreImportador = datosDespacho.NOMBRE_IMPO_EXPO,
                        Domicilio = campoDomicilioImpo.TextoTextBox,
                        Telefonos = txtNroTelefonoImpo.Text,
                        CodigoTelefono = txtCodigoTelefonoImpo.Text,
                        email = campoCorreoImpo.TextoTextBox
                    };

                    // An existing importer is updated by CUIT. A new one is added only when the
                    // CUIT is not blank and not all 'X'. Adding it sets importadorExiste and
                    // disables the selector, so the next save updates it instead.
                    if (importadorExiste)
                    {
                        AccesoDatos.ModificarImportadorPorCuit(datosDespacho.CUIT_IMPO_EXPO, importador2);
                    }
                    else
                    {
                        if (!String.IsNullOrWhiteSpace(datosDespacho.CUIT_IMPO_EXPO))
                        {
                            if (!datosDespacho.CUIT_IMPO_EXPO.All((char c) => { return c == 'X'; }))
                            {
                                AccesoDatos.AgregarImportador(importador2);
                                importadorExiste = true;
                                btnSeleccionarImportador.Enabled = false;
                            }
                        }
                    }

                    // The seller is matched by name. An unknown name creates a seller and a known
                    // one is updated with the current country and address. A blank name skips the
                    // seller entirely.
                    if (!String.IsNullOrWhiteSpace(campoRazonSocialExpo.TextoTextBox))
                    {

                        var vendedor = AccesoDatos.BuscarVendedorPorNombre(campoRazonSocialExpo.TextoTextBox);
                        if (vendedor == null)
                        {
                            AccesoDatos.AgregarVendedor(campoRazonSocialExpo.TextoTextBox, campoPaisExpo.TextoTextBox, campoDomicilioExpo.TextoTextBox);
                        }
                        else
                        {
                            AccesoDatos.ModificarVendedor(vendedor.Id, campoRazonSocialExpo.TextoTextBox, campoPaisExpo.TextoTextBox, campoDomicilioExpo.TextoTextBox);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // When the operation already exists, the error is appended to it and saved
                    // before the message, so the failure is recorded with the operation.
                    Privenex.Util.Log.Logger.Error("Error al guardar datos de importador y/o vendedor " + despacho);
                    var error = new DA.Error
                    {
                        MensajeError = "Error al guardar datos de importador y/o vendedor: " + ex.Message,
                        Excepcion = ex.GetType().ToString(),
                        Fecha = DateTime.Now
                    };
                    if (datosOperacion != null)
                    {
                        datosOperacion.Errores.Add(error);
                        DA.AccesoDatosAplicacion.ModificarOperacion(datosOperacion);
                    }
                    MessageBox.Show("Hubo un error al guardar los datos de importador y/o vendedor " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return false;
                }
            }

            try
            {
                var config = new AppConfig();
                string pathArchivoAdicional = txtArchivoAdicional.Text;

                // First save: builds a new operation in the Guardado state and adds one row per
                // anexo control. Each row gets the shared importer and exporter fields first and
                // the control's own data after.
                if (datosOperacion == null)
                {
                    datosOperacion = new DA.Operacion
                    {
                        Despacho = despacho,
                        Observaciones = campoObservaciones.TextoTextBox,
                        PathArchivoAdicional = pathArchivoAdicional,
                        DatosSYDELIA = new List<DA.DatosSYDELIA>(),
                        Estado = DA.EstadoOperacion.Guardado
                    };

              
                    //If AccesoDatos.UsandoDatosZaltano -> cuit_impo_expo invalido porque no tengo cuit impo expo check ok
                    if (!campoCuitImpo.TextoTextBox.All((char c) => { return c == 'X'; }))
                    {
                        datosOperacion.CuitImportador = campoCuitImpo.TextoTextBox;
                    }
                    foreach (var controlDatos in controlesAnexo)
                    {
                        var datosAnexo = new DA.DatosSYDELIA();
                        ObtenerDatosImpoExpoParaGuardar(datosAnexo);
                        controlDatos.ObtenerDatosCargadosParaGuardar(datosAnexo);
                        datosOperacion.DatosSYDELIA.Add(datosAnexo);
                    }
                    AccesoDatosAplicacion.CrearOperacion(datosOperacion);
                }
                else
                {
                    //perdido objeto que no existe
                    foreach (var control in controlesAnexo)
                    {
                        // Rows are matched to controls by anexo and updated in place, and anexos
                        // without a row get a new one. Saved rows whose anexo has no control are
                        // left in the list unchanged.
                        var datosAnexoActual = datosOperacion.DatosSYDELIA.FirstOrDefault(d => d.Anexo == control.anexo);
                        if (datosAnexoActual == null)
                        {
                            datosAnexoActual = new DA.DatosSYDELIA();
                            ObtenerDatosImpoExpoParaGuardar(datosAnexoActual);
                            control.ObtenerDatosCargadosParaGuardar(datosAnexoActual);
                            datosOperacion.DatosSYDELIA.Add(datosAnexoActual);
                        }
                        else
                        {
                            ObtenerDatosImpoExpoParaGuardar(datosAnexoActual);
                            control.ObtenerDatosCargadosParaGuardar(datosAnexoActual);
                        }
                    }

                    //If AccesoDatos.UsandoDatosZaltano -> cuit_impo_expo invalido porque no tengo cuit impo expo check ok
                    if (!campoCuitImpo.TextoTextBox.All((char c) => { return c == 'X'; }))
                    {
                        datosOperacion.CuitImportador = campoCuitImpo.TextoTextBox;
                    }

                    datosOperacion.PathArchivoAdicional = pathArchivoAdicional;
                    datosOperacion.Observaciones = campoObservaciones.TextoTextBox;

                    AccesoDatosAplicacion.ModificarOperacion(datosOperacion);
                }

                // Reaching here means datosOperacion is non-null, which the send handlers depend
                // on after a successful Guardar.
                return true;
            }
            catch (Exception ex)
            {
                Privenex.Util.Log.Logger.Error("Error al guardar datos sydelia de despacho " + despacho);
                // Same recording as the record step: the error is appended to the operation if one
                // exists and persisted, then shown.
                var error = new DA.Error
                {
                    MensajeError = "Error al guardar datos sydelia del despacho: " + ex.Message,
                    Excepcion = ex.GetType().ToString(),
                    Fecha = DateTime.Now
                };
                if (datosOperacion != null)
                {
                    datosOperacion.Errores.Add(error);
                    DA.AccesoDatosAplicacion.ModificarOperacion(datosOperacion);
                }

                MessageBox.Show("Hubo un error al guardar los datos del despacho " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
        }

        /// <summary>
        /// Both phone text boxes share this handler. Return moves the focus to the next control,
        /// matching the Enter behaviour of the Campo fields.
        /// </summary>
        private void txtCodigoTelefonoImpo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                EventoEnterCampos(sender, e);
            }
        }

        /// <summary>
        /// A picked importer fills every importer field and marks it as both existing and assigned.
        /// The next Guardar then writes it to the clearance and updates the record instead of
        /// adding it. The selector is disabled after one pick.
        /// </summary>
        private void btnSeleccionarImportador_Click(object sender, EventArgs e)
        {
            DAL.Entities.clientes importador;
            if (FormSeleccionarImportador.Mostrar(out importador) == DialogResult.OK)
            {

                txtCodigoTelefonoImpo.Text = importador.CodigoTelefono;
                campoCuitImpo.TextoTextBox = importador.Cuit;
                campoRazonSocialImpo.TextoTextBox = importador.Nombre;
                campoDomicilioImpo.TextoTextBox = importador.Domicilio;
                txtNroTelefonoImpo.Text = importador.Telefonos;
                campoCorreoImpo.TextoTextBox = importador.email;

                importadorExiste = true;
                importadorAsignado = true;
                btnSeleccionarImportador.Enabled = false;
            }
        }

        /// <summary>
        /// Only the chosen path is stored here. The file itself is read when the remote send builds
        /// its request.
        /// </summary>
        private void btnSeleccionarArchivoAdicional_Click(object sender, EventArgs e)
        {
            if (dlgArchivoAdicional.ShowDialog() == DialogResult.OK)
            {
                txtArchivoAdicional.Text = dlgArchivoAdicional.FileName;
            }
        }

        /// <summary>
        /// Shows a failed HTTP response. A JSON body shows ExceptionMessage when present and
        /// Message otherwise. Any other content type, such as an HTML error page, is opened in a
        /// non-modal debug window owned by this form.
        /// </summary>
        private async Task MostrarErrorDeHttpResponse(string mensajeError, HttpResponseMessage mensajeHttp)
        {
            var jsonError = await mensajeHttp.Content.ReadAsStringAsync();
            var str = jsonError;
            if (mensajeHttp.Content.Headers.ContentType.MediaType == "application/json")
            {
                dynamic respuestaErrorObj = JsonConvert.DeserializeObject(jsonError);
                string msg = respuestaErrorObj.ExceptionMessage != null ? respuestaErrorObj.ExceptionMessage : respuestaErrorObj.Message;
                MessageBox.Show(mensajeError + ": " + msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                this.BeginInvoke(() =>
                {
                    new FormDebugHtml(mensajeError, str).Show(this);
                });
            }
        }

        /// <summary>
        /// Local-mode generation. The anexo list is posted as the request body to DescargarLocal,
        /// with cortarPaginas as a query parameter. A non-success status throws from
        /// EnsureSuccessStatusCode and is handled by the caller's catch.
        /// </summary>
        private async Task<string> DescargarPDFLocal(IEnumerable<DatosWebService> datos)
        {
            var config = new AppConfig();
            string url = config.DireccionSimiController.AppendPathSegment("DescargarLocal")
                .SetQueryParam("cortarPaginas", !config.IncluirTodasLasPaginasEnPdf);
            string json = JsonConvert.SerializeObject(datos);
            var respuesta = await Program.HttpClient.Value.PostAsync(url, new StringContent(json, Encoding.UTF8, "application/json"));
            Privenex.Util.Log.Logger.Info("Request: " + respuesta.RequestMessage.RequestUri);
            respuesta.EnsureSuccessStatusCode();
            Privenex.Util.Log.Logger.Info("Resultado OK");
            var respContent = await respuesta.Content.ReadAsByteArrayAsync();
            // The PDF goes to a subfolder named after the clearance inside the configured local
            // folder, which is created when missing. With a clearance "D1" and a configured name
            // "simi.pdf" the file is written as D1\simi.pdf under that folder, replacing any
            // earlier file there.
            var directorio = System.IO.Path.Combine(config.PathCarpetaPdfLocal, despacho);
            if (!System.IO.Directory.Exists(directorio))
            {
                System.IO.Directory.CreateDirectory(directorio);
            }
            string pathArchivo = System.IO.Path.Combine(directorio, config.NombrePdf);
            Privenex.Util.Log.Logger.Info("Grabando PDF a " + pathArchivo);
            System.IO.File.WriteAllBytes(pathArchivo, respContent);
            Privenex.Util.Log.Logger.Info("Archivo grabado OK");
            return pathArchivo;
        }

        /// <summary>
        /// Saves, then builds one payload per anexo control. Local mode generates the PDF on this
        /// machine. Remote mode sends the data to AFIP through the service, or only downloads it
        /// when a ticket already exists.
        /// </summary>
        private async void btnEnviarPDF_Click(object sender, EventArgs e)
        {
            if (Guardar())
            {
                var config = new AppConfig();

                var datos = new List<DatosWebService>();
                foreach (var control in controlesAnexo)
                {
                    var datosEnControl = ObtenerDatosImpoExpo();
                    control.ObtenerDatosCargados(datosEnControl);
                    datos.Add(datosEnControl);
                }

                if (config.ModoLocal)
                {
                    try
                    {
                        //comprobar si no esta ya generado
                        if (datosOperacion != null && datosOperacion.Estado == DA.EstadoOperacion.FinalizadoLocalmente)
                        {
                            if (System.Windows.Forms.MessageBox.Show("Ya se ha generado este PDF. ¿Desea volver a generarlo?", "",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                            {
                                // Declining the regeneration prompt shows the PDF stored on the
                                // operation and stops there.
                                VistaPrevia.Get().MostrarVistaPrevia(despacho, datosOperacion.PathPdf);
                                return;
                            }
                        }

                        if (String.IsNullOrWhiteSpace(config.PathCarpetaPdfLocal))
                        {
                            MessageBox.Show("Debe configurar la carpeta donde se van a guardar los pdf", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        // The form stays disabled during the request. It is enabled again in the
                        // queued preview callback on success, or in the catch on failure.
                        this.Enabled = false;
                        string path = await DescargarPDFLocal(datos);
                        if (!String.IsNullOrEmpty(path))
                        {
                            // datosOperacion is non-null here because Guardar returned true. The
                            // new path is stored before the state change and the save.
                            datosOperacion.PathPdf = path;
                            // Only an operation in Guardado or Procesando moves to FinalizadoLocalmente.
                            // Other states keep their value, and only the PDF path is updated.
                            if (datosOperacion.Estado == DA.EstadoOperacion.Guardado || datosOperacion.Estado == DA.EstadoOperacion.Procesando)
                            {
                                datosOperacion.Estado = DA.EstadoOperacion.FinalizadoLocalmente;
                            }
                            Privenex.Util.Log.MyLog.getLog().Info("Modificando operacion " + datosOperacion.Despacho);
                            AccesoDatosAplicacion.ModificarOperacion(datosOperacion);
                            Privenex.Util.Log.MyLog.getLog().Info("Abriendo vista previa");
                            this.BeginInvoke(() =>
                            {
                                Privenex.Util.Log.MyLog.getLog().Info("Abriendo vista previa - BeginInvoke OK");
                                this.Enabled = true;
                                VistaPrevia.Get().MostrarVistaPrevia(despacho, path);
                            });


                        }
                    }
                    catch (Exception ex)
                    {
                        this.Enabled = true;
                        Privenex.Util.Log.Logger.Error("Error al descargar pdf local", ex);
                        MessageBox.Show("Hubo un error al descargar el archivo PDF: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // An operation that already has a ticket has already been sent, so only the
                    // PDF is downloaded and no new send is started.
                    if (datosOperacion != null && !String.IsNullOrWhiteSpace(datosOperacion.NroTicket))
                    {
                        await DescargarPDF();
                        return;
                    }
                    // Both AFIP credentials must be configured before the confirmation prompt. The
                    // password is sent encrypted with the class key.
                    if (String.IsNullOrWhiteSpace(config.NombreUsuarioAfip) || String.IsNullOrWhiteSpace(config.PasswordAfip))
                    {
                        MessageBox.Show("Debe configurar el nombre de usuario y la contraseña de afip para enviar el pdf", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (MessageBox.Show("¿Está seguro que desea enviar el PDF a Afip?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    {
                        return;
                    }

                    var pedido = new PedidoProcesoPdf
                    {
                        Usuario = config.NombreUsuarioAfip,
                        Password = StringCipher.Encrypt(config.PasswordAfip, passwordCifrado),
                        DatosSimis = datos,
                        CortarPaginas = !config.IncluirTodasLasPaginasEnPdf,
                        Despacho = despacho,
                        CuitImportador = this.campoCuitImpo.TextoTextBox,
                        Observaciones = this.campoObservaciones.TextoTextBox
                    };

                    // Blank observations are replaced by "." in the request, while the saved
                    // operation keeps the field's actual text.
                    if (string.IsNullOrWhiteSpace(this.campoObservaciones.TextoTextBox))
                    {
                        pedido.Observaciones = ".";
                    }
                    // The extra file is read in full and sent as Base64. If it cannot be read, the
                    // send is cancelled before any request is made.
                    if (!string.IsNullOrWhiteSpace(this.txtArchivoAdicional.Text))
                    {
                        try
                        {
                            pedido.ArchivoAdicional = Convert.ToBase64String(System.IO.File.ReadAllBytes(this.txtArchivoAdicional.Text));
                        }
                        catch (Exception ex)
                        {
                            Privenex.Util.Log.Logger.Error("Error al leer archivo adicional", ex);
                            MessageBox.Show("Hubo un error al leer el archivo adicional: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    string json = JsonConvert.SerializeObject(pedido);
                    
                    Privenex.Util.Log.MyLog.getLog().Info("Enviando pedido de proceso");
                    Privenex.Util.Log.MyLog.getLog().Info("Despacho " + despacho);
                    string url = config.DireccionSimiController.AppendPathSegment("IniciarProcesoPdf");

                    try
                    {
                        HttpResponseMessage respuesta = await this.EjecutarConProgressDialog("Enviando datos a web service...",
                            Program.HttpClient.Value.PostAsync(url, new StringContent(json, Encoding.UTF8, "application/json")));
                        // Only a 200 response moves the operation to Procesando with the upload
                        // time and saves it. The PDF is then downloaded for preview at once.
                        if (respuesta.StatusCode == HttpStatusCode.OK)
                        {
                            datosOperacion.Estado = DA.EstadoOperacion.Procesando;
                            datosOperacion.FechaSubida = DateTime.Now;
                            DA.AccesoDatosAplicacion.ModificarOperacion(datosOperacion);

                            await DescargarPDF();
                            
                          
                        }
                        else
                        {
                            await MostrarErrorDeHttpResponse("Hubo un error al iniciar el proceso de generar pdf", respuesta);
                        }
                    }
                    catch (Exception ex)
                    {
                        Privenex.Util.Log.Logger.Error("Error al iniciar proceso pdf", ex);
                        MessageBox.Show("Hubo un error al enviar la tarea: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void btnBorrarArchivoAdicional_Click(object sender, EventArgs e)
        {
            this.txtArchivoAdicional.Text = "";
        }

        /// <summary>
        /// This button is enabled only after the status query returned ConError, so
        /// historialErrores is set whenever it can be clicked.
        /// </summary>
        private void btnErroresDespacho_Click(object sender, EventArgs e)
        {
            new FormErroresDespacho(despacho, historialErrores.Errores).ShowDialog();
        }

        private void FormCargaDatos_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handler for the Cerrar button, which is visible only in local mode. It closes the form
        /// without saving.
        /// </summary>
        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

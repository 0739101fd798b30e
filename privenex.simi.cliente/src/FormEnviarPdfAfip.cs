/*
 * Drives a step-by-step flow that logs into AFIP, picks a CUIT and company type, sends a contact
 * form, uploads the operation's PDF files, and stores the returned ticket number on the operation
 * record. The designer's panels and the later afipEtapa2 panel are shown one at a time through
 * Mostrar. Each step's handler does its HTTP work on a background task through afipHttp, then
 * returns to the UI thread with BeginInvoke to show the next panel. The steps run EnviarToken,
 * IniciarEtapa2, IniciarEtapa3, EnviarAAfip, and each can start the next one without user input
 * when its data is already present. Every failure, and the final success, is appended to
 * datosOperacion.Errores and saved with ModificarOperacion.
 */
using Privenex.MOA.Web;
using Privenex.Util.Log;
using privenex.simi.cliente.DA;
using privenex.simi.cliente.UserControls;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace privenex.simi.cliente
{
    public partial class FormEnviarPdfAfip : Form
    {
        /// <summary>
        /// Created anew on each login attempt in EnviarToken; every later step uses the instance
        /// from the most recent login, so login must run first.
        /// </summary>
        private AfipHttpEngine afipHttp;
        string archivoPdf;
        string simi;
        /// <summary>
        /// Not created by the designer: IniciarEtapa2 builds it from the returned contact form and
        /// adds it to Controls at that point.
        /// </summary>
        AfipEtapa2 afipEtapa2;
        string cuit, tipoEmpresa;
        /// <summary>
        /// Operation record for simi, read in the Load handler; every step adds entries to its
        /// Errores list and saves it.
        /// </summary>
        Operacion datosOperacion;

        /// <summary>
        /// Takes simi from the name of the folder holding the PDF. For example,
        /// "C:\ops\12345\f.pdf" gives GetDirectoryName "C:\ops\12345", then GetFileName "12345".
        /// </summary>
        public FormEnviarPdfAfip(string archivoPdf)
            : this(System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(archivoPdf)), archivoPdf)
        {

        }

        public FormEnviarPdfAfip(string simi, string archivoPdf)
        {
            this.InitializeComponent();
            // InitializeComponent must run first so that the panels exist; Mostrar then leaves
            // only the login panel visible.
            Mostrar(loginAfip);
            this.simi = simi;
            this.archivoPdf = archivoPdf;

            var config = new AppConfig();
            // Prefills the login panel with the credentials saved after the last successful login.
            loginAfip.NombreUsuario = config.NombreUsuarioAfip;
            loginAfip.Password = config.PasswordAfip;
            // Links each panel's event to the next step: login starts EnviarToken, Continuar
            // starts stage 2, and Enviar starts the upload.
            loginAfip.IniciandoSesion += this.EnviarToken;
            afipEtapa1.Continuar += this.IniciarEtapa2;
            afipEtapa3.Enviar += this.EnviarAAfip;
            this.Text = "Enviar formulario a AFIP";
        }

        /// <summary>
        /// Passes every key straight to the base class; no shortcut keys are handled here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Shows the given control and hides every other direct child of the form, including
        /// afipEtapa2 once it has been added. Passing null hides them all.
        /// </summary>
        public void Mostrar(Control controlParaMostrar)
        {
            foreach (Control c in Controls)
                c.Visible = c == controlParaMostrar;
        }

        /// <summary>
        /// Logs into AFIP with the panel's user name and password. On success it fills the CUIT and
        /// company type lists and moves to stage 1.
        /// </summary>
        public void EnviarToken(object sender, EventArgs e)
        {
            // A fresh engine per attempt means a retry after a failed login does not reuse the
            // earlier instance.
            afipHttp = new AfipHttpEngine();
            loginAfip.MostrarPantallaCargando();

            Task.Factory.StartNew(() =>
            {
                try
                {
                    // A non-zero result means the login failed; the reason is read from
                    // afipHttp.respuesta.Message.
                    if (afipHttp.loginAppContacto(loginAfip.NombreUsuario, loginAfip.Password) != 0)
                    {
                        var error = new Error
                        {
                            MensajeError = "Hubo un error al iniciar sesion en Afip:" + afipHttp.respuesta.Message,
                            Fecha = DateTime.Now
                        };
                        // The failure is recorded and saved on the worker thread before the dialog
                        // is shown.
                        datosOperacion.Errores.Add(error);
                        AccesoDatosAplicacion.ModificarOperacion(datosOperacion);

                        MessageBox.Show("Hubo un error al iniciar sesion en Afip: " + afipHttp.respuesta.Message,
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Control changes go through BeginInvoke because this code runs on the
                        // task's thread. Hiding the loading screen lets the user try again.
                        MetodosExtension.BeginInvoke(this, new Action(() =>
                        {
                            loginAfip.EsconderPantallaCargando();
                        }));
                    }
                    else
                    {
                        // Credentials are written back to the config only after a successful
                        // login, so the next opening of the form prefills working values.
                        new AppConfig
                        {
                            NombreUsuarioAfip = loginAfip.NombreUsuario,
                            PasswordAfip = loginAfip.Password
                        }.GuardarCambios();

                        // Both lists are fetched on the worker thread before control moves to the
                        // UI thread.
                        var cuits = afipHttp.getCuitSolicitantes();
                        var tiposEmpresa = afipHttp.getTipoEmpresa();

                        MetodosExtension.BeginInvoke(this, new Action(() =>
                        {
                            afipEtapa1.CargarCuits(cuits);
                            afipEtapa1.CargarTiposEmpresa(tiposEmpresa);
                            // Preselects the importer CUIT stored on the operation.
                            afipEtapa1.CuitSeleccionado = datosOperacion.CuitImportador;
                            Mostrar(afipEtapa1);

                            // When both a CUIT and a company type are already selected, stage 2
                            // starts at once without waiting for Continuar.
                            if (afipEtapa1.CuitSeleccionado != null && afipEtapa1.TipoEmpresaSeleccionado != null)
                                this.IniciarEtapa2(this, e);
                        }));
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the login or the list calls ends here: it is logged,
                    // recorded on the operation, and the loading screen is hidden.
                    Logger.Error("Hubo un error al iniciar sesion en afip", ex);

                    var error = new Error
                    {
                        MensajeError = "Hubo un error al inicar sesion en afip: " + ex.Message,
                        Excepcion = ex.GetType().ToString(),
                        Fecha = DateTime.Now
                    };
                    datosOperacion.Errores.Add(error);
                    AccesoDatosAplicacion.ModificarOperacion(datosOperacion);

                    MetodosExtension.BeginInvoke(this, new Action(() =>
                    {
                        loginAfip.EsconderPantallaCargando();
                    }));
                    MessageBox.Show("Hubo un error al iniciar sesion en afip: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });

        }


        /// <summary>
        /// Sends the chosen CUIT and company type and receives the contact form that AFIP holds for
        /// them.
        /// </summary>
        public void IniciarEtapa2(object sender, EventArgs e)
        {
            // cuit and tipoEmpresa are copied into fields on the UI thread, because EnviarAAfip
            // later sends the same values to postFileValidarSydelia and postGabarAudiencia.
            cuit = afipEtapa1.CuitSeleccionado;
            tipoEmpresa = afipEtapa1.TipoEmpresaSeleccionado;
            afipEtapa1.MostrarPantallaCargando();

            Task.Factory.StartNew(() =>
            {
                try
                {
                    var formContacto = afipHttp.postCuitYEmpresaSeleccionada(cuit, tipoEmpresa);
                    // A null form counts as a failure; the return stops before any afipEtapa2
                    // panel is built.
                    if (formContacto == null)
                    {
                        var error = new Error
                            {
                                MensajeError = "Error al enviar cuit y empresa seleccionada: formContacto es null",
                                Fecha = DateTime.Now
                            };
                        datosOperacion.Errores.Add(error);
                        AccesoDatosAplicacion.ModificarOperacion(datosOperacion);

                        MetodosExtension.BeginInvoke(this, new Action(() =>
                        {
                            afipEtapa1.EsconderPantallaCargando();
                        }));
                        MessageBox.Show("Hubo un error al enviar los datos a Afip", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    MetodosExtension.BeginInvoke(this, new Action(() =>
                    {
                        // The panel is built from the returned form, and its Continuar event leads
                        // to stage 3.
                        afipEtapa2 = new AfipEtapa2(formContacto);
                        afipEtapa2.Continuar += IniciarEtapa3;
                        this.Controls.Add(afipEtapa2);
                        Mostrar(afipEtapa2);

                        // If any of these sixteen fields holds non-blank text, the form is taken
                        // as already filled and stage 3 starts at once. For example, a form with
                        // only mailContacto set still skips the wait; only when all sixteen are
                        // blank does the user fill in the panel and press Continuar.
                        if (!String.IsNullOrWhiteSpace(formContacto.cuit.Value) ||
                        !String.IsNullOrWhiteSpace(formContacto.camaraPerteneceEmpresa.Value) ||
                        !String.IsNullOrWhiteSpace(formContacto.dni.Value) ||
                        !String.IsNullOrWhiteSpace(formContacto.direccion.Value) ||
                        !String.IsNullOrWhiteSpace(formContacto.localidad.Value) ||
                        !String.IsNullOrWhiteSpace(formContacto.domicilioEspecialCaba.Value) ||
                        !String.IsNullOrWhiteSpace(formContacto.mailContacto.Value) ||
                        !String.IsNullOrWhiteSpace(formContacto.telefonoContacto.Value) ||
                        !String.IsNullOrWhiteSpace(formContacto.apellidoContacto.Value) ||
                        !String.IsNullOrWhiteSpace(formContacto.nombreContacto.Value) ||
                        !String.IsNullOrWhiteSpace(formContacto.cuitRepresentanteLegal.Value) ||
                        !String.IsNullOrWhiteSpace(formContacto.dniRepresentanteLegal.Value) ||
                        !String.IsNullOrWhiteSpace(formContacto.apellidoApoderado.Value) ||
                        !String.IsNullOrWhiteSpace(formContacto.nombreApoderado.Value) ||
                        !String.IsNullOrWhiteSpace(formContacto.cuitApoderado.Value) ||
                        !String.IsNullOrWhiteSpace(formContacto.dniApoderado.Value))
                        {
                            IniciarEtapa3(this, e);
                        }
                    }));
                }
                catch (Exception ex)
                {
                    Logger.Error("Error al enviar CUIT y empresa seleccionada", ex);

                    var error = new Error
                    {
                        MensajeError = "Error al enviar CUIT y Empresa seleccionada: " + ex.Message,
                        Excepcion = ex.GetType().ToString(),
                        Fecha = DateTime.Now
                    };
                    datosOperacion.Errores.Add(error);
                    AccesoDatosAplicacion.ModificarOperacion(datosOperacion);

                    MetodosExtension.BeginInvoke(this, new Action(() =>
                    {
                        afipEtapa1.EsconderPantallaCargando();
                    }));
                    MessageBox.Show("Hubo un error al enviar los datos a Afip", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            });
        }

        public void IniciarEtapa3(object sender, EventArgs e)
        {
            // The panel's data is read on the calling thread before the task starts, so the worker
            // only uses the copied object.
            var formContacto = afipEtapa2.ObtenerDatos();
            afipEtapa2.MostrarPantallaCargando();

            Task.Factory.StartNew(() =>
            {
                try
                {
                    // A Code of 0 means AFIP accepted the contact form; any other value is treated
                    // as an error.
                    var respuesta = afipHttp.postMostrarPaso2Formulario(formContacto);

                    if (respuesta.Code != 0)
                    {
                        var error = new Error
                        {
                            MensajeError = "Error al enviar formulario de contacto: " + respuesta.Message,
                            Fecha = DateTime.Now
                        };
                        datosOperacion.Errores.Add(error);
                        AccesoDatosAplicacion.ModificarOperacion(datosOperacion);

                        MetodosExtension.BeginInvoke(this, new Action(() =>
                        {
                            afipEtapa2.EsconderPantallaCargando();
                        }));
                        MessageBox.Show("Hubo un error al enviar los datos a Afip: " + respuesta.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    MetodosExtension.BeginInvoke(this, new Action(() =>
                    {
                        // Fills the upload panel from the constructor's simi and PDF path and from
                        // the operation's extra file and observations.
                        afipEtapa3.SIMI = this.simi;
                        afipEtapa3.ArchivoPDF = archivoPdf;
                        afipEtapa3.ArchivoPDFAdicional = datosOperacion.PathArchivoAdicional;
                        afipEtapa3.Observaciones = datosOperacion.Observaciones;
                        Mostrar(afipEtapa3);

                        // Starts the upload at once; the panel's Enviar event calls the same
                        // method again if the user presses it.
                        EnviarAAfip(sender, e);
                    }));
                }
                catch (Exception ex)
                {
                    Logger.Error("Error al enviar formulario de contacto", ex);

                    var error = new Error
                    {
                        MensajeError = "Error al enviar formulario de contacto: " + ex.Message,
                        Excepcion = ex.GetType().ToString(),
                        Fecha = DateTime.Now
                    };
                    datosOperacion.Errores.Add(error);
                    AccesoDatosAplicacion.ModificarOperacion(datosOperacion);

                    MetodosExtension.BeginInvoke(this, new Action(() =>
                    {
                        afipEtapa2.EsconderPantallaCargando();
                    }));
                    MessageBox.Show("Hubo un error al enviar los datos a Afip: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            });
        }

        /// <summary>
        /// Uploads the PDF files, then requests a ticket number, and on success records the number,
        /// time and new state on the operation.
        /// </summary>
        public void EnviarAAfip(object sender, EventArgs e)
        {
            // simi is copied from the panel before the task starts and used for the upload and for
            // the error text.
            string simi = afipEtapa3.SIMI;
            afipEtapa3.MostrarPantallaCargando();

            Task.Factory.StartNew(() =>
            {
                try
                {
                    // Uses the cuit and tipoEmpresa fields set by IniciarEtapa2, so this step
                    // needs stage 2 to have run in this form.
                    var respuesta = afipHttp.postFileValidarSydelia(afipEtapa3.ArchivoPDF, afipEtapa3.ArchivoPDFAdicional, simi, afipEtapa3.Observaciones, cuit, tipoEmpresa);

                    if (respuesta.Code != 0)
                    {
                        var error = new Error
                        {
                            MensajeError = "Error al enviar archivos pdf sydelia y adicional: " + respuesta.Message,
                            Fecha = DateTime.Now
                        };
                        datosOperacion.Errores.Add(error);
                        AccesoDatosAplicacion.ModificarOperacion(datosOperacion);

                        MetodosExtension.BeginInvoke(this, new Action(() =>
                        {
                            afipEtapa3.EsconderPantallaCargando();
                        }));
                        MessageBox.Show("Hubo un error al enviar los datos a Afip: " + respuesta.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Asked for only after the upload returned Code 0; a null or empty ticket
                    // number is treated as a failure.
                    var nroTicket = afipHttp.postGabarAudiencia(cuit, tipoEmpresa);
                    if (String.IsNullOrEmpty(nroTicket))
                    {
                        var error = new Error
                        {
                            MensajeError = "No se recibio nro. de ticket",
                            Fecha = DateTime.Now
                        };
                        datosOperacion.Errores.Add(error);
                        AccesoDatosAplicacion.ModificarOperacion(datosOperacion);

                        MetodosExtension.BeginInvoke(this, new Action(() =>
                        {
                            afipEtapa3.EsconderPantallaCargando();
                        }));
                        MessageBox.Show("Hubo un error al enviar los datos a Afip", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Si SE ENVIO AA AFIP BIEN

                    try
                    {
                        // Marks the operation ViajandoAAfip with its ticket and upload time. The
                        // success message goes into the same Errores list, which holds both
                        // outcomes.
                        datosOperacion.NroTicket = nroTicket;
                        datosOperacion.FechaSubida = DateTime.Now;
                        datosOperacion.Estado = EstadoOperacion.ViajandoAAfip;
                        var error = new Error
                        {
                            MensajeError = "Se envió el PDF a Afip exitosasmente",
                            Fecha = DateTime.Now
                        };
                        datosOperacion.Errores.Add(error);
                        AccesoDatosAplicacion.ModificarOperacion(datosOperacion);
                    }
                    catch (Exception ex2)
                    {
                        // A failure while saving the ticket only shows a warning. The success
                        // dialog below still appears, because the upload itself has already gone
                        // through.
                        MessageBox.Show("Hubo un error al guardar el número de ticket para el despacho " + simi + ": " + ex2.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    MetodosExtension.BeginInvoke(this, new Action(() =>
                    {
                        afipEtapa3.EsconderPantallaCargando();
                    }));
                    MessageBox.Show("Se enviaron los datos exitosamente. El número de ticket es " + nroTicket, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    // Catches exceptions from the upload or the ticket request, and from the
                    // record updates and dialogs in the error branches above.
                    Logger.Error("Error al enviar archivos pdf a afip", ex);

                    var error = new Error
                    {
                        MensajeError = "Error al enviar archivos pdf a afip: " + ex.Message,
                        Excepcion = ex.GetType().ToString(),
                        Fecha = DateTime.Now
                    };
                    datosOperacion.Errores.Add(error);
                    AccesoDatosAplicacion.ModificarOperacion(datosOperacion);

                    MetodosExtension.BeginInvoke(this, new Action(() =>
                    {
                        afipEtapa3.EsconderPantallaCargando();
                    }));
                    MessageBox.Show("Error al enviar los datos a afip: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });
        }

        private void FormEnviarPdfAfip_Load(object sender, EventArgs e)
        {
            // Load runs before the form is first shown, so the record is in place before the login
            // panel's event can fire. Every later step reads and updates this same object.
            datosOperacion = AccesoDatosAplicacion.SeleccionarOperacion(this.simi);
        }
    }
}

/*
 * Main screen for one folder, identified by the string passed to SetInterno, with the folder's
 * workflow split across tab pages. SetInterno and every action handler finish by calling
 * ActualizarTodo or ActualizarEstado. These reload the child controls and query the folder state,
 * then repaint buttons, status labels and options from that result. The last state and lock flag
 * are cached in _estadoCaratula and _caratulaBloqueada. Later clicks read those caches, so they
 * are only as fresh as the last refresh. UI updates are posted with BeginInvoke because they can
 * follow awaits, and timer1 re-polls the state while item building or budgeting is in progress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;

namespace Privenex.Zaltano4.Forms
{
    public partial class PantallaPrincipalCaratulaControl : UserControl
    {
        /// <summary>
        /// Folder state from the last ActualizarEstado call. btn_armado_Click and
        /// DebeMostrarPanelOpcionesArmadoItems branch on it, so it must be refreshed after any
        /// action that changes the folder.
        /// </summary>
        private EstadoCaratula _estadoCaratula;
        /// <summary>
        /// Lock flag from the last ActualizarEstado call. It picks the lock button's text and
        /// image, disables re-building, and decides which way btnBloquearCaratula_Click toggles.
        /// </summary>
        private bool _caratulaBloqueada = false;
        /// <summary>
        /// Captured once in the constructor so VisibleChanged can tell design-time hosting apart
        /// from a real run before touching the timer.
        /// </summary>
        private LicenseUsageMode usageMode;

        /// <summary>
        /// Raised by the "Subitems / Artículos" button with the current user's company and the
        /// folder number, so the host screen decides how subitems are shown.
        /// </summary>
        public event EventHandler<CaratulaEventArgs> ClickVerSubitems;

        /// <summary>
        /// Folder number shown on this screen. It is set only through SetInterno and passed to
        /// every data call.
        /// </summary>
        public string Interno { get; private set; }

        /// <summary>
        /// Tab that was selected before the current Selected event. tabControl1_Selected uses it to
        /// detect that the user is leaving the Carpeta tab.
        /// </summary>
        TabPage paginaActual;

        #region Eventos de la Form

        /// <summary>
        /// The order and description radio buttons are preset from values saved in the registry on
        /// earlier runs. A missing value falls back to NCM order and the Rensatix subitem
        /// description. An unknown number also lands on these defaults through the default labels.
        /// </summary>
        public PantallaPrincipalCaratulaControl()
        {
            InitializeComponent();

            usageMode = LicenseManager.UsageMode;

            switch (RegistryHelper.ReadInt("OrdenItems") ?? (int)OrdenItems.NCM)
            {
                case (int)OrdenItems.OrdenImportacion:
                    rbPorOrdenDeCarga.Checked = true;
                    break;
                case (int)OrdenItems.NCM:
                default:
                    rbNCM.Checked = true;
                    break;
            }

            switch (RegistryHelper.ReadInt("AgrupamientoDescripcionSimi") ?? (int)AgrupamientoDescripcionSimi.RensatixSubitems)
            {
                case (int)AgrupamientoDescripcionSimi.NoUsar:
                    radioNoUsarDescripcion.Checked = true;
                    break;
                case (int)AgrupamientoDescripcionSimi.Agrupar:
                    radioMezclarDescripcion.Checked = true;
                    break;
                case (int)AgrupamientoDescripcionSimi.DescripcionCatalago:
                    radioUsarDescripcion.Checked = true;
                    break;
                case (int)AgrupamientoDescripcionSimi.RensatixSubitems:
                default:
                    radioUsarDescripcionRensatix.Checked = true;
                    break;
            }

            // The attachments page is taken out of the tab control right away, so it is not
            // offered among the tabs at run time.
            tabControl1.TabPages.Remove(tabPageArchivosAdjuntos);
        }

        /// <summary>
        /// Returns the result of the Carpeta control's own save. On success the folder data is
        /// reloaded so the tab shows what was stored. On failure nothing is reloaded, and the
        /// caller keeps the user on the Carpeta tab.
        /// </summary>
        public async Task<bool> GuardarCambiosDatosCarpeta()
        {
            var salir = await datosCarpetaControl1.GuardarCambios();
            if (salir)
            {
                await datosCarpetaControl1.CargarDatosCarpeta(Interno);
            }

            return salir;
        }

        /// <summary>
        /// Loads a new folder into the screen. The control is disabled and every status label is
        /// hidden until the refresh finishes, so no stale state from the previous folder is shown.
        /// When volviendo is true the current tab is kept. Otherwise the company setting chooses
        /// the starting tab.
        /// </summary>
        public async Task SetInterno(string interno, bool volviendo = false)
        {
            Interno = interno;
            // BeginInvoke queues this block on the UI thread instead of running it inline. It can
            // therefore run after the awaits below have started.
            this.BeginInvoke(() => {
                Enabled = false;
                
                lblInterno.Text = interno;
                btn_armado.Enabled = false;
                rbNCM.Enabled = false;
                rbPorOrdenDeCarga.Enabled = false;
                btn_transferenciaRensatix.Enabled = false;

                lblCaratulaIncompleta.Visible = false;
                lblSubitemsIncompletos.Visible = false;
                lblCaratulaCompleta.Visible = false;
                lblSubitemsCompletos.Visible = false;
                lblItemsArmados.Visible = false;
                lblFaltaArmarItems.Visible = false;
                checkRearmarItems.Visible = false;
                groupBoxOpcionesDescripcionSIMI.Visible = false;
                btnBloquearCaratula.Visible = false;

                datosCarpetaControl1.Enabled = false;
            });

            if (!volviendo)
            {
                // Item1 of the returned value is the configuration. A null configuration makes the
                // null-conditional check false, so the Operación tab is chosen.
                var configuracionEmpresa = (await ParentForm.EjecutarConProgressDialog("Cargando configuración...", Program.GetMongoDA().SelectConfiguracionEmpresa())).Item1;
                this.BeginInvoke(() => {
                    if (configuracionEmpresa?.PestañaCaratulaPorDefecto == PestañaCaratula.DatosCarpeta)
                    {
                        tabControl1.SelectedTab = tabPageCarpeta;
                    }
                    else
                    {
                        tabControl1.SelectedTab = tabPageOperacion;
                    }

                    // Recorded here so the next tab change compares against the tab chosen for
                    // this folder.
                    paginaActual = tabControl1.SelectedTab;
                });
            }

            // The full refresh repaints the labels hidden above and re-enables the buttons that
            // the folder state allows.
            await ParentForm.EjecutarConProgressDialog("Procesando...", ActualizarTodo());

            this.BeginInvoke(() => {
                Enabled = true;
                // Focus goes back to the first step button so arrow-key navigation starts from the
                // top.
                btnCaratula.Select();
            });
        }

        /// <summary>
        /// Up and Down arrows move focus to the previous or next tab stop, wrapping at the ends.
        /// Returning true consumes the key, so the arrow never reaches the focused control. Every
        /// other key goes through normal processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Up)
            {
                this.SelectNextControl(this.ActiveControl, false, true, true, true);
                return true;
            }
            else if (keyData == Keys.Down)
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Carga de datos carpeta/items/subitems

        /// <summary>
        /// The header form opens modally while the host form is dimmed to 75% opacity. After it
        /// closes, everything is reloaded, because the header may have changed completeness and
        /// state.
        /// </summary>
        private async void btnCaratula_Click(object sender, EventArgs e)
        {
            CaratulaForm frm = new CaratulaForm(Interno, false);
            FindForm().Opacity = 0.75;
            frm.ShowDialog();
            FindForm().Opacity = 1;
            await ParentForm.EjecutarConProgressDialog("Procesando...", ActualizarTodo());
        }

        private void btnCargaSubitems_Click(object sender, EventArgs e)
        {
            ClickVerSubitems?.Invoke(this, new CaratulaEventArgs(Program.UsuarioActual.EmpresaActual, Interno));
        }
        #endregion

        #region Datos del Calculo de la carpeta

        private void PantallaPrincipalCaratulaControl_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region Armado de items y transferencias

        /// <summary>
        /// Collects every option needed to build items, asks the user the questions that depend on
        /// this folder, and then requests the build. Each early return cancels the build without
        /// changing data, except that the chosen order, and for SIMI/SIRA/SEDI the description
        /// option, are already saved to the registry by then. After the build, the messages dialog
        /// decides whether the result form opens.
        /// </summary>
        private async Task IniciarArmadoItems()
        {
            OrdenItems ordenArmadoItems;
            if (rbNCM.Checked)
            {
                ordenArmadoItems = OrdenItems.NCM;
            }
            else if (rbPorOrdenDeCarga.Checked)
            {
                ordenArmadoItems = OrdenItems.OrdenImportacion;
            }
            else
            {
                MessageBox.Show("Debe elegir como ordenar los items", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Saved before any further checks, so the choice is remembered even if a later
            // question cancels the build.
            RegistryHelper.SaveInt("OrdenItems", (int)ordenArmadoItems);
            var caratula = await ParentForm.EjecutarConProgressDialog("Cargando caratula...", Program.GetMongoDA().SelectCaratula(Interno));

            AgrupamientoDescripcionSimi? agrupamientoDescripcionSimi = null;
            // The description options apply only to these three subregimen codes. For any other
            // code agrupamientoDescripcionSimi stays null in the build request.
            if (caratula.CodigoSubregimen == "SIMI" || caratula.CodigoSubregimen == "SIRA" || caratula.CodigoSubregimen == "SEDI")
            {
                if (radioMezclarDescripcion.Checked)
                {
                    agrupamientoDescripcionSimi = AgrupamientoDescripcionSimi.Agrupar;
                }
                else if (radioNoUsarDescripcion.Checked)
                {
                    agrupamientoDescripcionSimi = AgrupamientoDescripcionSimi.NoUsar;
                }
                else if (radioUsarDescripcion.Checked)
                {
                    agrupamientoDescripcionSimi = AgrupamientoDescripcionSimi.DescripcionCatalago;
                }
                else if (radioUsarDescripcionRensatix.Checked)
                {
                    agrupamientoDescripcionSimi = AgrupamientoDescripcionSimi.RensatixSubitems;
                }
                else
                {
                    MessageBox.Show("Debe elegir como agrupar la descripcion para las SIMI", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                RegistryHelper.SaveInt("AgrupamientoDescripcionSimi", (int)agrupamientoDescripcionSimi);

                // When no item description is used, or the header forces its own goods
                // description, that description is checked instead of the subitems. Blank or
                // whitespace-only text asks for confirmation, with No as the default button.
                if (agrupamientoDescripcionSimi == AgrupamientoDescripcionSimi.NoUsar || caratula.ForzarDescripcionMercaderia == true)
                {
                    if (string.IsNullOrWhiteSpace(caratula.DescripcionMercaderia) &&
                        MessageBox.Show("No ha ingresado descripción mercadería en la caratula. ¿Desea continuar?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                }
                else
                {
                    // Each description source has its own count of subitems lacking that
                    // description. A count of zero skips the question. For example, 3 missing
                    // shows "Hay 3 subitems ..." and No aborts the build.
                    if (agrupamientoDescripcionSimi == AgrupamientoDescripcionSimi.RensatixSubitems)
                    {
                        var cantidadSubitemsSinDescRensatix = await ParentForm.EjecutarConProgressDialog("Verificando que todos los subitems tengan descripcion María...", Program.GetMongoDA().CantidadSubitemsSinDescripcionRensatix(Interno));
                        if (cantidadSubitemsSinDescRensatix > 0 && MessageBox.Show($"Hay {cantidadSubitemsSinDescRensatix} subitems sin Descripción María. ¿Desea continuar?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            return;
                        }
                    }
                    else
                    {
                        var cantidadSubitemsSinDesc = await ParentForm.EjecutarConProgressDialog("Verificando que todos los subitems tengan descripcion...", Program.GetMongoDA().CantidadSubitemsSinDescripcion(Interno));
                        if (cantidadSubitemsSinDesc > 0 && MessageBox.Show($"Hay {cantidadSubitemsSinDesc} subitems sin Descripción Catalogo. ¿Desea continuar?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            return;
                        }
                    }
                }
            }

            var subregimenes = await ParentForm.EjecutarConProgressDialog("Buscando subregimenes...", Program.GetMongoDA().BuscarDatosGenericos<Subregimen>());

            var calcularCoeficienteExpo = false;
            bool calcularMultas = ckbCalcularMulta.Checked;
            var calcularRegimenMineria = ckbCalcularRegimenMineria.Checked;
            bool? paisCooperanteAnticipoGanancias = null;

            // The triangulation questions appear only for subregimens listed in
            // LiquidacionDA.SubregimenesAnticipoGanancias. If they are skipped, or the first
            // answer is No, the flag stays null rather than false.
            if (LiquidacionDA.SubregimenesAnticipoGanancias.Contains(caratula.CodigoSubregimen) &&
                MessageBox.Show("¿Realiza triangulación?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (MessageBox.Show("¿El país de triangulación es cooperante?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    paisCooperanteAnticipoGanancias = true;
                }
                else
                {
                    paisCooperanteAnticipoGanancias = false;
                }

            }

            // First throws InvalidOperationException if no subregimen in the list has the folder's
            // code.
            var subregimen = subregimenes.First(s => s.Codigo == caratula.CodigoSubregimen);
            // Only subregimens of type "E" are offered the export coefficient calculation.
            if (subregimen.Tipo == "E" &&
                MessageBox.Show("¿Calcular coeficiente de exportación?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                calcularCoeficienteExpo = true;
            }

            var calcularImpuestosInternos = false;
            // The luxury-goods question is asked only when the folder has subitems with internal
            // taxes. Otherwise those taxes are not calculated.
            if (await ParentForm.EjecutarConProgressDialog("Buscando impuestos internos...", Program.GetMongoDA().CaratulaTieneSubitemsConImpuestosInternos(Interno)))
            {
                if (MessageBox.Show("¿Se trata de objetos suntuarios definidos como tales en la ley 25239 (Capitulo VIII)?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    calcularImpuestosInternos = true;
                }
            }

            var cliente = await ParentForm.EjecutarConProgressDialog("Cargando cliente...", Program.GetMongoDA().SelectImportador(caratula.CuitImportador));
            var aplicarReduccionIva = false;
            // A client with a VAT reduction percentage above zero gets it applied silently while
            // the expiry date is still in the future. After expiry the user chooses Yes to apply,
            // No to skip, or Cancel to abort. For example, 50% expired yesterday with answer No
            // builds the items without the reduction.
            if (cliente.PorcentajeReduccionIva > 0)
            {
                if (cliente.FechaVencimientoReduccionIva > DateTime.Now)
                {
                    aplicarReduccionIva = true;
                }
                else
                {
                    var respuestaReduccionIVA = MessageBox.Show("El cliente tiene una reducción de IVA que se venció. ¿Desea agregar la ventaja de reducción de IVA?", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (respuestaReduccionIVA == DialogResult.Cancel)
                    {
                        return;
                    }
                    aplicarReduccionIva = respuestaReduccionIVA == DialogResult.Yes;
                }
            }

            var ventajaGanancias = false;
            // Same rule as the VAT reduction, applied to the income-tax reduction percentage and
            // its own expiry date.
            if (cliente.PorcentajeReduccionGanancias > 0)
            {
                if (cliente.FechaVencimientoReduccionGanancias > DateTime.Now)
                {
                    ventajaGanancias = true;
                }
                else
                {
                    var respuestaReduccionGanancias = MessageBox.Show("El cliente tiene una reducción de ganancias que se venció. ¿Desea agregar la ventaja de reducción de ganancias?", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (respuestaReduccionGanancias == DialogResult.Cancel)
                    {
                        return;
                    }
                    ventajaGanancias = respuestaReduccionGanancias == DialogResult.Yes;
                }
            }

            await ParentForm.EjecutarConProgressDialog("Armando items...", Program.GetMongoDA()
                .SolicitarArmadoItems(Interno, ordenArmadoItems, false, calcularCoeficienteExpo, calcularMultas, calcularImpuestosInternos, calcularRegimenMineria, paisCooperanteAnticipoGanancias, aplicarReduccionIva, ventajaGanancias, agrupamientoDescripcionSimi));
            // The re-build option is cleared once the request is sent, so a second click does not
            // delete the new build.
            checkRearmarItems.Checked = false;

            var resultado = MensajesArmadoItemsForm.Mostrar(Interno);

            // The refresh runs before checking _estadoCaratula, so the check below sees the state
            // after this build rather than before it.
            await ParentForm.EjecutarConProgressDialog("Procesando...", ActualizarTodo());

            // If the build is still reported as in progress, the user is told to use the button
            // again later. The timer keeps polling while the state is ArmandoItems.
            if (resultado == DialogResult.OK) // Si la OI esta armada y se desea revisar el resultado
            {
                ArmadoItemsForm frm = new ArmadoItemsForm(Interno);
                frm.ShowDialog();
            } else if(_estadoCaratula == EstadoCaratula.ArmandoItems)
            {
                MessageBox.Show("Haga click en el botón de Armado de Items para ver el resultado del armado", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Behaviour depends on the cached state. With the re-build box ticked, the existing build
        /// is deleted and started over. An incomplete or editing folder starts a build. A folder
        /// still being built shows the build messages and optionally the result. Built, budgeted or
        /// printing folders open the result form. Any other state does nothing. Errors are passed
        /// to Util.Try with a message naming the folder.
        /// </summary>
        private async void btn_armado_Click(object sender, EventArgs e)
        {
            await Util.Try(async () =>
            {
                if (checkRearmarItems.Checked)
                {
                    await ParentForm.EjecutarConProgressDialog("Borrando armado de items...", Program.GetMongoDA().BorrarArmadoItems(Interno));
                    await IniciarArmadoItems();
                }
                else
                {
                    if (_estadoCaratula == EstadoCaratula.CaratulaIncompleta || _estadoCaratula == EstadoCaratula.EditandoItems)
                    {
                        await IniciarArmadoItems();
                    }
                    else if (_estadoCaratula == EstadoCaratula.ArmandoItems)
                    {
                        var resultadoMensaje = MensajesArmadoItemsForm.Mostrar(Interno);
                        if (resultadoMensaje == DialogResult.OK)
                        {
                            ArmadoItemsForm frm = new ArmadoItemsForm(Interno);
                            frm.ShowDialog();
                        }

                        await ParentForm.EjecutarConProgressDialog("Procesando...", ActualizarTodo());
                    }
                    else if (_estadoCaratula == EstadoCaratula.Armado || _estadoCaratula == EstadoCaratula.Presupuestada || _estadoCaratula == EstadoCaratula.Imprimiendo)
                    {
                        // Ver los items
                        ArmadoItemsForm frm = new ArmadoItemsForm(Interno);
                        frm.ShowDialog();
                    }
                }
            }, $"Error al hacer armado de items de carpeta {Interno}");
        }

        /// <summary>
        /// Only the state is refreshed afterwards, not the child tabs, since the text export
        /// options do not change header or task data.
        /// </summary>
        private async void btn_transferenciaRensatix_Click(object sender, EventArgs e)
        {
            OpcionesGenerarTxtRensatixForm.Mostrar(Interno);
            await ActualizarEstado();
        }
        #endregion

        /// <summary>
        /// Shows the screen title on the main form when this control appears. At run time the
        /// polling timer stops whenever the control is hidden, so hidden screens do not keep
        /// querying the state.
        /// </summary>
        private void PantallaPrincipalCaratulaControl_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                var mainForm = FindForm() as MainForm;
                if (mainForm != null)
                {
                    mainForm.Titulo = "Armado del despacho";
                }
            }

            if (usageMode == LicenseUsageMode.Runtime && !Visible)
            {
                timer1.Stop(); 
            }
        }

        /// <summary>
        /// The options panel is wanted while items can still be built, or when a built folder has
        /// the re-build box ticked, shown and enabled. Visible here is the effective visibility, so
        /// it is false while any parent container is hidden.
        /// </summary>
        private bool DebeMostrarPanelOpcionesArmadoItems()
        {
            if (_estadoCaratula == EstadoCaratula.CaratulaIncompleta || _estadoCaratula == EstadoCaratula.EditandoItems)
            {
                return true;
            }

            if (checkRearmarItems.Checked && checkRearmarItems.Visible && checkRearmarItems.Enabled)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The child tabs load one after another, and the state comes last so buttons reflect the
        /// freshly loaded data. Every caller wraps this in a progress dialog.
        /// </summary>
        private async Task ActualizarTodo()
        {
            await datosCarpetaControl1.CargarDatosCarpeta(Interno);
            await tareasCaratulaControl1.CargarTareasCaratula(Interno);
            await listadoPresupuestoForm1.CargarPresupuestos(Interno);
            await ActualizarEstado();
        }

        /// <summary>
        /// Reads the folder state and applies it to the UI. The data calls run first; only the
        /// widget updates are posted to the UI thread. A failure is logged and leaves the UI as it
        /// was, except for SesionPerdidaException, which propagates to the caller.
        /// </summary>
        private async Task ActualizarEstado()
        {
            try
            {
                var resultado = await Program.GetMongoDA().GetEstadoCaratula(Interno);
                // The cached fields are set before the UI update runs, so an awaiting caller
                // already sees the new values when this method returns.
                _estadoCaratula = resultado.Estado;
                _caratulaBloqueada = resultado.CaratulaBloqueada;
                Subregimen subregimen = null;
                // The subregimen list is fetched only when the state names one. A missing or
                // unknown code leaves subregimen null, which keeps the Bultos button disabled
                // below.
                if (!string.IsNullOrWhiteSpace(resultado.Subregimen))
                {
                    var subregimenes = await Program.GetMongoDA().BuscarDatosGenericos<Subregimen>();
                    subregimen = subregimenes.FirstOrDefault(s => s.Codigo == resultado.Subregimen);
                }
                
                this.BeginInvoke(() =>
                {
                    btnBloquearCaratula.ImageIndex = _caratulaBloqueada ? 1 : 0;
                    btnBloquearCaratula.Text = _caratulaBloqueada ? "Desbloquear" : "Bloquear";
                    btnBloquearCaratula.Visible = true;

                    // Building items and choosing the order both need a complete header and
                    // complete subitems.
                    btn_armado.Enabled = resultado.CaratulaCompleta && resultado.SubitemsCompletos;
                    rbNCM.Enabled = resultado.CaratulaCompleta && resultado.SubitemsCompletos;
                    rbPorOrdenDeCarga.Enabled = resultado.CaratulaCompleta && resultado.SubitemsCompletos;
                    groupBoxOpcionesDescripcionSIMI.Visible = resultado.Subregimen == "SIMI" || resultado.Subregimen == "SIRA" || resultado.Subregimen == "SEDI";
                    groupBoxOpcionesDescripcionSIMI.Enabled = resultado.CaratulaCompleta && resultado.SubitemsCompletos;
                    // The Rensatix transfer needs packages loaded and a state of Presupuestada or
                    // Imprimiendo.
                    btn_transferenciaRensatix.Enabled = !resultado.FaltanBultos &&
                                                     (resultado.Estado == EstadoCaratula.Presupuestada ||
                                                      resultado.Estado == EstadoCaratula.Imprimiendo);

                    lblCaratulaIncompleta.Visible = !resultado.CaratulaCompleta;
                    lblCaratulaCompleta.Visible = resultado.CaratulaCompleta;
                    lblMensajeErrorCaratula.Text = resultado.MensajeErrorCaratula;
                    lblMensajeErrorCaratula.Visible = !resultado.CaratulaCompleta;
                    lblSubitemsIncompletos.Visible = !resultado.SubitemsCompletos;
                    lblSubitemsCompletos.Visible = resultado.SubitemsCompletos;

                    lblFaltaArmarItems.Visible = resultado.Estado == EstadoCaratula.ArmandoItems || resultado.Estado == EstadoCaratula.CaratulaIncompleta || resultado.Estado == EstadoCaratula.EditandoItems;
                    lblItemsArmados.Visible = resultado.Estado == EstadoCaratula.Armado || resultado.Estado == EstadoCaratula.Presupuestada || resultado.Estado == EstadoCaratula.Imprimiendo;

                    // Re-building is offered only after a build exists, and is disabled while the
                    // folder is locked. Changing these raises the check box's Visible and Enabled
                    // events, which recompute the options panel too.
                    checkRearmarItems.Visible = resultado.Estado == EstadoCaratula.Armado || resultado.Estado == EstadoCaratula.Presupuestada || resultado.Estado == EstadoCaratula.Imprimiendo;
                    checkRearmarItems.Enabled = !_caratulaBloqueada;

                    // Recomputed after the check box settings above, because the result depends on
                    // them.
                    panelOpcionesArmadoItems.Visible = DebeMostrarPanelOpcionesArmadoItems();
                    btn_Bultos.Enabled = subregimen?.LlevaBultos ?? false;

                    datosCarpetaControl1.SetBloqueada(_caratulaBloqueada);

                    // A locked folder cannot be re-built, so any ticked re-build choice is
                    // discarded.
                    if (_caratulaBloqueada)
                    {
                        checkRearmarItems.Checked = false;
                    }

                    // Polling continues only in states that another process is expected to change.
                    // Tick switches the timer off, and this line turns it back on if the state
                    // still needs watching, giving a 5-second poll loop.
                    timer1.Enabled = (resultado.Estado == EstadoCaratula.ArmandoItems || resultado.Estado == EstadoCaratula.Presupuestada);
                });
            }
            catch (Exception e) when (!(e is SesionPerdidaException))
            {
                Program.Logger.Error(e, "Error al consultar estado de la caratula {0}", Interno);
            }
        }

        private async void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so a slow state query cannot overlap the next tick. ActualizarEstado
            // decides whether polling resumes.
            timer1.Enabled = false;
            await ActualizarEstado();
        }

        /// <summary>
        /// Packages may change completeness and the transfer conditions, so the whole screen is
        /// reloaded after the packages dialog closes.
        /// </summary>
        private async void btn_Bultos_Click(object sender, EventArgs e)
        {
            BultosForm.Mostrar(Interno);
            await ParentForm.EjecutarConProgressDialog("Procesando...", ActualizarTodo());
        }

        /// <summary>
        /// Toggles the folder lock after confirmation, with No as the default button. The prompt
        /// and progress text are chosen from the cached flag before the update. The state refresh
        /// inside the same progress dialog then flips the flag, the button text and the image.
        /// </summary>
        private async void btnBloquearCaratula_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(_caratulaBloqueada ? "¿Está seguro que desea desbloquear la caratula?" : "¿Está seguro que desea bloquear la caratula?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                await Util.Try(async () =>
                {
                    var mensajeProgress = _caratulaBloqueada ? "Desbloqueando caratula..." : "Bloqueando caratula...";
                    await FindForm()
                        .EjecutarConProgressDialog(mensajeProgress, async () =>
                        {
                            await Program.GetMongoDA().UpdateBloqueoCaratula(Interno, !_caratulaBloqueada);
                            await ActualizarEstado();
                        });
                }, "Error al bloquear/desbloquear caratula");
            }
        }

        /// <summary>
        /// The three check box handlers keep the options panel in step with every input of
        /// DebeMostrarPanelOpcionesArmadoItems.
        /// </summary>
        private void checkRearmarItems_CheckedChanged(object sender, EventArgs e)
        {
            panelOpcionesArmadoItems.Visible = DebeMostrarPanelOpcionesArmadoItems();
        }

        private void checkRearmarItems_VisibleChanged(object sender, EventArgs e)
        {
            panelOpcionesArmadoItems.Visible = DebeMostrarPanelOpcionesArmadoItems();
        }

        private void checkRearmarItems_EnabledChanged(object sender, EventArgs e)
        {
            panelOpcionesArmadoItems.Visible = DebeMostrarPanelOpcionesArmadoItems();
        }

        /// <summary>
        /// Leaving the Carpeta tab first saves its changes. If the save fails, the Carpeta tab is
        /// selected again and the rest is skipped. Otherwise paginaActual moves to the new tab and
        /// that tab is focused or loaded. The Resumen tab reloads on every visit.
        /// </summary>
        private async void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            if (tabControl1.SelectedTab != paginaActual && paginaActual == tabPageCarpeta)
            {
                if (!await GuardarCambiosDatosCarpeta())
                {
                    // Reselecting raises this event again, but paginaActual is still the Carpeta
                    // tab, so the guard above does not save a second time.
                    tabControl1.SelectedTab = tabPageCarpeta;
                    return;
                }
            }

            paginaActual = tabControl1.SelectedTab;
            if (tabControl1.SelectedTab == tabPageTareas)
            {
                tareasCaratulaControl1.Select();
            } else if (tabControl1.SelectedTab == tabPagePresupuesto)
            {
                listadoPresupuestoForm1.Select();
            } else if (tabControl1.SelectedTab == tabPageArchivosAdjuntos)
            {
                await archivosAdjuntosControl1.IniciarSesionGoogleDrive();
            } else if (tabControl1.SelectedTab == tabPageResumen)
            {
                await resumenCaratulaControl1.Cargar(Interno);
            }
        }

        #region Plantillas para cargar en la caratula

        /// <summary>
        /// Applies a chosen template to the folder. The caller's flag says whether the request came
        /// from the references tab (true) or the tasks tab (false). A lock on the folder must be
        /// obtained first. Without it, nothing is written and the user is warned that someone else
        /// is editing.
        /// </summary>
        private async Task CargarPlantillaEnCaratula(bool EsTabReferencias)
        {
            // "true" referencias, "false" tareas
            // Seleccionar plantilla
            var (resultDialog, plantilla) = ListadoPlantillasCaratulaForm.Mostrar();

            if (resultDialog == DialogResult.OK)
            {
                await Util.Try(async () =>
                {
                    // Obtener lock
                    var tieneLock =
                        await FindForm().EjecutarConProgressDialog("Obteniendo permiso...", Program.GetMongoDA().ObtenerLock(TipoLock.CaratulaCarga, Interno, null));

                    if (tieneLock)
                    {
                        // Cargar en la Base de Datos
                        plantilla = await FindForm().EjecutarConProgressDialog("Cargando plantilla en caratula...", Program.GetMongoDA().CargarPlantillaEnCaratula(plantilla.Nombre, Interno, EsTabReferencias));
                        await FindForm().EjecutarConProgressDialog("Cargando...", async () =>
                        {
                            // Mostrar en la pestaña de referencias
                            if (plantilla.Referencias?.Any() == true)
                            {
                                // From the references tab the new references are appended to the
                                // open Carpeta view, so unsaved edits there stay. From the tasks
                                // tab the Carpeta data is simply reloaded.
                                if (EsTabReferencias)
                                {
                                    datosCarpetaControl1.AgregarReferencias(plantilla.Referencias);
                                }
                                else
                                {
                                    await datosCarpetaControl1.CargarDatosCarpeta(Interno);
                                }
                            }

                            // Mostrar en la pestaña de tareas
                            if (plantilla.Tareas?.Any() == true)
                            {
                                // Tasks are always reloaded from storage, whichever tab started
                                // the load, as long as the template has any.
                                await tareasCaratulaControl1.CargarTareasCaratula(Interno);
                            }
                        });
                    }
                    else
                    {
                        MessageBox.Show("No se puede cargar la plantilla porque otro usuario está modificando la caratula", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }, "Error al cargar plantilla en caratula");
            }
        }

        #endregion

        #region Presupuestos

        /// <summary>
        /// Switching tabs raises tabControl1_Selected, which focuses the budget list.
        /// </summary>
        private void btnPresupuesto_Click(object sender, EventArgs e)
        {
            tabControl1.SelectedTab = tabPagePresupuesto;
        }
        #endregion

        /// <summary>
        /// Both template events share one routine; the flag tells it which tab started the request.
        /// </summary>
        private async void datosCarpetaControl1_EventoBotonPlantillas(object sender, EventArgs e)
        {
            await CargarPlantillaEnCaratula(true);
        }

        private async void tareasCaratulaControl1_EventoBotonPlantillas(object sender, EventArgs e)
        {
            await CargarPlantillaEnCaratula(false);
        }
    }
}

/*
 * Loads the values of a FormularioDeContacto into editable fields, lets the user change them, and
 * turns the current field values into a new Contacto. The constructor fills the fields from
 * formContacto, and ObtenerDatos reads them back. The Continuar event is raised only after a
 * person type is chosen. Pressing Enter in any text field moves focus to the next control.
 */
using Privenex.Afip.Upload.Sydelia.HtmlTag;
using System;
using System.Windows.Forms;

namespace privenex.simi.cliente.UserControls
{
    public partial class AfipEtapa2 : UserControlConPantallaCargando
    {
        /// <summary>
        /// Kept so ObtenerDatos can copy tipoEmpresa, which has no field on screen.
        /// </summary>
        public readonly FormularioDeContacto formContacto;
        public event EventHandler Continuar;
        public AfipEtapa2(FormularioDeContacto formContacto)
        {
            // Must run before the assignments below, since it creates every control they set.
            InitializeComponent();
            this.formContacto = formContacto;
            this.Dock = DockStyle.Fill;

            //Setea los datos del formulario de contacto

            campoMotivoContacto.CargarItems(formContacto.ListMotivoContacto);
            campoMotivoContacto.ValorSeleccionado = "8 ";
            campoCUIT.TextoTextBox = formContacto.cuit.Value;
            campoCamara.TextoTextBox = formContacto.camaraPerteneceEmpresa.Value;
            // A radio is checked only when the source value is exactly "checked". If neither
            // matches, both stay unchecked and btnContinuar_Click will block.
            radioPersonaFisica.Checked = formContacto.personaFisica.Checked == "checked";
            radioPersonaJuridica.Checked = formContacto.personaJuridica.Checked == "checked";
            campoDNI.TextoTextBox = formContacto.dni.Value;
            campoDomicilioReal.TextoTextBox = formContacto.direccion.Value;
            campoLocalidad.TextoTextBox = formContacto.localidad.Value;
            // Only the province items are loaded here; no province value is copied from
            // formContacto.
            campoProvincia.CargarItems(formContacto.ListProvincias);
            campoDomicilioCABA.TextoTextBox = formContacto.domicilioEspecialCaba.Value;
            campoEMail.TextoTextBox = formContacto.mailContacto.Value;
            campoTelefono.TextoTextBox = formContacto.telefonoContacto.Value;
            campoApellidoRepLegal.TextoTextBox = formContacto.apellidoContacto.Value;
            campoNombreRepLegal.TextoTextBox = formContacto.nombreContacto.Value;
            campoCuitRepLegal.TextoTextBox = formContacto.cuitRepresentanteLegal.Value;
            campoDNIRepLegal.TextoTextBox = formContacto.dniRepresentanteLegal.Value;
            campoApellidoApod.TextoTextBox = formContacto.apellidoApoderado.Value;
            campoNombreApod.TextoTextBox = formContacto.nombreApoderado.Value;
            campoCuitApod.TextoTextBox = formContacto.cuitApoderado.Value;
            campoDNIApod.TextoTextBox = formContacto.dniApoderado.Value;
        }

        /// <summary>
        /// Reads each field at call time, so later edits are included. Each radio maps to "on" or
        /// "", e.g. only juridica checked gives PersonaFisica "" and PersonaJuridica "on".
        /// </summary>
        public Contacto ObtenerDatos()
        {
            return new Contacto()
            {
                ApellidoApoderado = campoApellidoApod.TextoTextBox,
                ApellidoContacto = campoApellidoRepLegal.TextoTextBox,
                CamaraPerteneceEmpresa = campoCamara.TextoTextBox,
                Cuit = campoCUIT.TextoTextBox,
                CuitApoderado = campoCuitApod.TextoTextBox,
                CuitRepresentanteLegal = campoCuitRepLegal.TextoTextBox,
                Direccion = campoDomicilioReal.TextoTextBox,
                Dni = campoDNI.TextoTextBox,
                DniApoderado = campoDNIApod.TextoTextBox,
                DniRepresentanteLegal = campoDNIRepLegal.TextoTextBox,
                DomicilioEspecialCaba = campoDomicilioCABA.TextoTextBox,
                IdProvincia = campoProvincia.ValorSeleccionado,
                Localidad = campoLocalidad.TextoTextBox,
                MailContacto = campoEMail.TextoTextBox,
                MotivoContacto = campoMotivoContacto.ValorSeleccionado,
                NombreApoderado = campoNombreApod.TextoTextBox,
                NombreContacto = campoNombreRepLegal.TextoTextBox,
                PersonaFisica = radioPersonaFisica.Checked ? "on" : "",
                PersonaJuridica = radioPersonaJuridica.Checked ? "on" : "",
                TelefonoContacto = campoTelefono.TextoTextBox,
                TipoEmpresa = this.formContacto.tipoEmpresa.Value,
            };
        }

        private void btnContinuar_Click(object sender, EventArgs e)
        {
            // The two radios share groupBox1, so at most one is checked; this catches the case
            // where neither is.
            if(!radioPersonaFisica.Checked && !radioPersonaJuridica.Checked)
            {
                MessageBox.Show("Seleccione un tipo de persona", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // With no subscribers nothing happens; subscribers receive the button as sender.
            if (Continuar != null)
            {
                Continuar(sender, e);
            }
        }

        /// <summary>
        /// Despite its name, this handler is wired to every Campo's EventoEnter. It selects the
        /// control that ControlFinder returns as next after the sender.
        /// </summary>
        private void campoCuitRepLegal_EventoEnter(object sender, KeyEventArgs e)
        {
            var controlFinder = new ControlFinder(this);
            var controlEnFoco = controlFinder.FindNextControl((Control)sender);
            controlEnFoco.Select();
        }
    }
}

using GarneRen.General.Entidades.Enums;
using GarneRen.General.Forms;
using GarneRen.General.Sesion;
using System;
using System.Linq;
using System.Windows.Forms;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.WebService.Enums;

namespace GarneRen.General.Formularios
{
    public partial class frmUtilidadesLogin : Form
    {
        public Form Formulario { get; set; }
        public bool? Bank { get; set; }
        public UtilidadesAplicacionEnum Aplicacion { get; set; }
        public UtilidadesUsuario Usuario { get; set; }
        public Form FormularioCerrar { get; set; }
        public string Proyecto { get; set; }
        
        /// <summary>
        /// Only the type of Formulario is used. At login it is replaced by a new instance built
        /// through that type's parameterless constructor. Bank is passed to the login service
        /// unchanged, so null is a valid value.
        /// </summary>
        public frmUtilidadesLogin(Form Formulario, UtilidadesAplicacionEnum Aplicacion, string Proyecto, bool? Bank = null)
        {
            // Must run first; the lines below write to controls that it creates.
            this.InitializeComponent();
            this.Formulario = Formulario;
            this.Aplicacion = Aplicacion;
            this.Bank = Bank;
            this.Proyecto = Proyecto;
            lblError.Visible = false;
            lblVersion.Text = "Version: " + SesionUtils.Instancia.Version;
            // Every new login window resets the session to the Local URL and to this tool,
            // whatever an earlier window set.
            ConfiguracionUtils.Url = Entidades.Enums.UrlEnum.Local;
            ConfiguracionUtils.Aplicacion = Aplicacion;
            if (SesionUtils.Instancia.ConexionOtroUsuario)
            {
                SesionUtils.Instancia.ConexionOtroUsuario = false;
            }
            // Proxy stays null unless at least one of the four keys exists. Each key creates it on
            // demand, so partial settings give a Proxy with only those fields filled.
            Entidades.Web.Proxy Proxy = null;
            if (System.Configuration.ConfigurationManager.AppSettings["DireccionProxy"] != null)
            {
                if (Proxy == null)
                {
                    Proxy = new Entidades.Web.Proxy();
                }
                Proxy.Direccion = System.Configuration.ConfigurationManager.AppSettings["DireccionProxy"];
            }
            if (System.Configuration.ConfigurationManager.AppSettings["PuertoProxy"] != null)
            {
                if (Proxy == null)
                {
                    Proxy = new Entidades.Web.Proxy();
                }
                Proxy.Puerto = System.Configuration.ConfigurationManager.AppSettings["PuertoProxy"];
            }
            if (System.Configuration.ConfigurationManager.AppSettings["UsuarioProxy"] != null)
            {
                if (Proxy == null)
                {
                    Proxy = new Entidades.Web.Proxy();
                }
                Proxy.Usuario = System.Configuration.ConfigurationManager.AppSettings["UsuarioProxy"];
            }
            if (System.Configuration.ConfigurationManager.AppSettings["ContraseñaProxy"] != null)
            {
                if (Proxy == null)
                {
                    Proxy = new Entidades.Web.Proxy();
                }
                Proxy.Contraseña = System.Configuration.ConfigurationManager.AppSettings["ContraseñaProxy"];
            }
            // Always assigned, so a config with no proxy keys clears any proxy left from an
            // earlier window.
            SesionUtilidades.Proxy = Proxy;
        }

        /// <summary>
        /// Returning true keeps F8 from reaching the focused control. This works from any control
        /// in the form.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F8 -> Configuracion
            if (keyData == Keys.F8)
            {
                frmUtilidadesAccesoConfiguracion frm = new frmUtilidadesAccesoConfiguracion();
                frm.ShowDialog();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public void CerrarFormulario()
        {
            if (FormularioCerrar != null)
            {
                FormularioCerrar.Close();
            }
        }

        private void btnIniciarSesion_Click(object sender, EventArgs e)
        {
            IniciarSesion();
        }

        /// <summary>
        /// The button is hidden and both boxes are disabled before the await. This keeps a click or
        /// an Enter in the password box from starting a second login while the first is pending.
        /// </summary>
        private async void IniciarSesion()
        {
            btnIniciarSesion.Visible = false;
            txtUsuario.Enabled = false;
            txtPassword.Enabled = false;
            lblError.Visible = false;
            bool Valido = false;
            FormUtils.MostrarCargando(this);
            UtilidadesUsuario Usuario = await LoginUtils.LoginAsync(txtUsuario.Text, txtPassword.Text, Proyecto, this.Bank, Proxy: SesionUtilidades.Proxy);
            FormUtils.OcultarCargando(this);
            if (Usuario != null)
            {
                LogsUtils.Loguear("Usuario obtenido");
                foreach (UtilidadesAplicacion Aplicacion in Usuario.Aplicaciones)
                {
                    // The project match ignores case and surrounding spaces.
                    if (Aplicacion.Proyecto.Trim().ToUpper() == Proyecto.Trim().ToUpper())
                    {
                        LogsUtils.Loguear("Aplicacion encontrada");
                        // A matching project with null or no roles does not grant access, and the
                        // error label is shown.
                        if (Aplicacion.Roles != null && Aplicacion.Roles.Count > 0)
                        {
                            LogsUtils.Loguear("Roles encontrados");
                            // User names containing this domain, in any case, get
                            // AutoridadRegistroID 1.
                            if (Usuario.UserName.ToUpper().Contains("@EMPRESA-DEMO.EXAMPLE"))
                            {
                                Usuario.AutoridadRegistroID = 1;
                            }
                            Valido = true;
                            SesionUtils.Instancia.UsuarioLogueado = Usuario;
                            SesionUtils.Instancia.frmLogin = this;
                            // Reverses the flag set in Load, so the session no longer reports the
                            // login screen as active.
                            SesionUtils.Instancia.PantallaLogin = false;
                            // The login window is only hidden. ShowDialog blocks here until the
                            // main window closes, and then the controls below are re-enabled.
                            this.Hide();
                            Type TipoFormulario = Formulario.GetType();
                            Formulario = (Form)Activator.CreateInstance(TipoFormulario);
                            frmUtilidadesPrincipal frmPrincipal = new frmUtilidadesPrincipal(Formulario, this.Aplicacion);
                            SesionUtils.Instancia.frmPrincipal = frmPrincipal;
                            LogsUtils.Loguear("Iniciando aplicacion");
                            frmPrincipal.ShowDialog();
                        }
                    }
                }
            }
            else
            {
                LogsUtils.Loguear("No se ha podido obtener el usuario");
            }
            // Runs after a failed login and also after the main window closes. The error label
            // stays hidden only when a matching project with roles was found.
            btnIniciarSesion.Visible = true;
            txtUsuario.Enabled = true;
            txtPassword.Enabled = true;
            if (Valido)
            {
                lblError.Visible = false;
            }
            else
            {
                lblError.Visible = true;
            }
        }

        /// <summary>
        /// Enter in the password box does the same as the button.
        /// </summary>
        private void txtPassword_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                IniciarSesion();
            }
        }

        private void frmUtilidadesLogin_Load(object sender, EventArgs e)
        {
            // Callers set FormularioCerrar before showing this window so the previous window
            // closes once the login appears.
            SesionUtils.Instancia.PantallaLogin = true;
            if (FormularioCerrar != null)
            {
                FormularioCerrar.Close();
            }
            string NombreProyecto = AplicacionUtils.ObtenerNombreProyecto();
            // Privenex is the default, and only the two FirmaDigitalAR and FirmaDigitalSuscriptor
            // branches change it. An Aplicacion value with no branch keeps the designer's logo,
            // colours and "..." name.
            SesionUtils.Instancia.EmpresaAplicacion = EmpresaAplicacionEnum.Privenex;
            if (Aplicacion == UtilidadesAplicacionEnum.PrivenexDrive)
            {
                pictLogoAplicacion.Image = new System.Drawing.Bitmap(Recursos.Drive);
                lblNombreAplicacion.Text = AplicacionUtils.ObtenerNombre(Aplicacion);
                panelAplicacion.BackColor = AplicacionUtils.ObtenerColor(Aplicacion);
                panelPie.BackColor = AplicacionUtils.ObtenerColor(Aplicacion);
                this.Text = "Privenex Drive - Inicio de sesion";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.Herramientas)
            {
                pictLogoAplicacion.Image = new System.Drawing.Bitmap(Recursos.Herramientas);
                lblNombreAplicacion.Text = AplicacionUtils.ObtenerNombre(Aplicacion);
                panelAplicacion.BackColor = AplicacionUtils.ObtenerColor(Aplicacion);
                panelPie.BackColor = AplicacionUtils.ObtenerColor(Aplicacion);
                this.Text = "Herramientas - Inicio de sesion";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.MesaAyudas)
            {
                // The designer logo is kept here, and the header colour is fixed instead of taken
                // from AplicacionUtils.
                lblNombreAplicacion.Text = "Mesa de Ayudas";
                panelAplicacion.BackColor = System.Drawing.Color.Blue;
                panelPie.BackColor = AplicacionUtils.ObtenerColor(Aplicacion);
                this.Text = "Mesa de Ayudas - Inicio de sesion";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.FirmaDigital)
            {
                pictLogoAplicacion.Image = new System.Drawing.Bitmap(Recursos.Drive);
                lblNombreAplicacion.Text = AplicacionUtils.ObtenerNombre(Aplicacion);
                panelAplicacion.BackColor = AplicacionUtils.ObtenerColor(Aplicacion);
                panelPie.BackColor = AplicacionUtils.ObtenerColor(Aplicacion);
                this.Text = "Privenex Drive - Inicio de sesion";
                // Only this branch and FirmaDigitalFirmador show the forgot-password link.
                lblOlvidoContraseña.Visible = true;
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.FirmaDigitalFirmador)
            {
                pictLogoAplicacion.Image = new System.Drawing.Bitmap(Recursos.FirmadorLocal);
                lblNombreAplicacion.Text = AplicacionUtils.ObtenerNombre(Aplicacion);
                panelAplicacion.BackColor = AplicacionUtils.ObtenerColor(Aplicacion);
                panelPie.BackColor = AplicacionUtils.ObtenerColor(Aplicacion);
                this.Text = "Firmador Digital - Inicio de sesion";
                lblOlvidoContraseña.Visible = true;
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.BiometricoCliente)
            {
                pictLogoAplicacion.Image = new System.Drawing.Bitmap(Recursos.Aplicacion);
                lblNombreAplicacion.Text = "Datos Biometricos";
                panelAplicacion.BackColor = System.Drawing.Color.FromArgb(42, 159, 187);
                panelPie.BackColor = AplicacionUtils.ObtenerColor(Aplicacion);
                this.Text = "Datos Biometricos - Inicio de sesion";
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.FirmaDigitalAR)
            {
                pictLogoAplicacion.Image = new System.Drawing.Bitmap(Recursos.FirmaDigital);
                lblNombreAplicacion.Text = AplicacionUtils.ObtenerNombre(Aplicacion);
                panelAplicacion.BackColor = AplicacionUtils.ObtenerColor(Aplicacion);
                panelPie.BackColor = AplicacionUtils.ObtenerColor(Aplicacion);
                this.Text = "Firma Digital - AR - Inicio de sesion";
                SesionUtils.Instancia.EmpresaAplicacion = EmpresaAplicacionEnum.OpenMarket;
                pictLogo.Image = new System.Drawing.Bitmap(Recursos.Peltetor);
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.FirmaDigitalSuscriptor)
            {
                pictLogoAplicacion.Image = new System.Drawing.Bitmap(Recursos.FirmaDigital);
                lblNombreAplicacion.Text = AplicacionUtils.ObtenerNombre(Aplicacion);
                panelAplicacion.BackColor = AplicacionUtils.ObtenerColor(Aplicacion);
                panelPie.BackColor = AplicacionUtils.ObtenerColor(Aplicacion);
                this.Text = "Firma Digital - Suscriptor - Inicio de sesion";
                SesionUtils.Instancia.EmpresaAplicacion = EmpresaAplicacionEnum.OpenMarket;
                pictLogo.Image = new System.Drawing.Bitmap(Recursos.Peltetor);
            }
            else if (Aplicacion == UtilidadesAplicacionEnum.PrivenexPost)
            {
                pictLogoAplicacion.Image = new System.Drawing.Bitmap(Recursos.Aplicacion);
                lblNombreAplicacion.Text = AplicacionUtils.ObtenerNombre(Aplicacion);
                panelAplicacion.BackColor = AplicacionUtils.ObtenerColor(Aplicacion);
                panelPie.BackColor = AplicacionUtils.ObtenerColor(Aplicacion);
                this.Text = "Post Rensatix";
            }
        }

        /// <summary>
        /// Closing the login window exits the whole application, including the main window it
        /// opened.
        /// </summary>
        private void frmUtilidadesLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        private void lblOlvidoContraseña_Click(object sender, EventArgs e)
        {
            frmCambiarContraseña frm = new frmCambiarContraseña();
            frm.ShowDialog();
        }

        private void pictConfiguracion_Click(object sender, EventArgs e)
        {
            frmUtilidadesConfiguracion frm = new frmUtilidadesConfiguracion();
            frm.ShowDialog();
        }
    }
}

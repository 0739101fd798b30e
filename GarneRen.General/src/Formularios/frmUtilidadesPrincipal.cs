/*
 * Serves as the main window of one application. The constructor stores the form to host and the
 * application enum, reads the file version of the session's application assembly, and sends a
 * first connection report. On Load it fills the header from AplicacionUtils, builds the left menu
 * from the logged-in user's roles for this application, and shows the starting form. Each menu row
 * is a FlowLayoutPanel named "panelBotonNivel1_" plus the button ID, and the click and hover
 * handlers find rows again by that name. The static BotonNivel1Seleccionado holds the highlighted
 * row. The designer-enabled timer repeats the connection report every 30000 ms on a worker thread.
 */
#region --USING
using GarneRen.FontAwesome;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Forms;
using GarneRen.General.Sesion;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
#endregion

namespace GarneRen.General.Formularios
{
    public partial class frmUtilidadesPrincipal : Form
    {
        #region CONSTRUCTOR/LOAD/CLOSED
        /// <summary>
        /// Instancio la form principal del ERP
        /// </summary>
        public frmUtilidadesPrincipal(Form frmAplicacion, UtilidadesAplicacionEnum Aplicacion)
        {
            // Must run before the Version assignment below, because the Version setter writes into
            // lblVersionAplicacion, which only exists after this call.
            InitializeComponent();

            this.frmAplicacion = frmAplicacion;
            this.Aplicacion = Aplicacion;
            // The Version setter keeps the raw FileVersion in NroVersion and shows it with a
            // "Version: " prefix in the footer.
            FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(SesionUtils.Instancia.AssemblyAplicacion.Location);
            Version = myFileVersionInfo.FileVersion;

            // Passing true skips the connection-ID comparison in EnviarConexion, so this first
            // call only sends the report.
            EnviarConexion(true);
        }

        /// <summary>
        /// Cierro la form cerrando toda la aplicacion, evitando que queden intancias abiertas
        /// </summary>
        private void frmUtilidadesPrincipal_FormClosed(object sender, FormClosedEventArgs e)
        {
            // While SesionUtils.Instancia.PantallaLogin is true, closing this form leaves the
            // process running; otherwise the whole application exits.
            if (!SesionUtils.Instancia.PantallaLogin)
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Al cargar la form seteo los datos del usuario y los controles necesarios
        /// </summary>
        private void frmUtilidadesPrincipal_Load(object sender, EventArgs e)
        {
            // The icon, name, window title and the header and footer colours all come from the
            // Aplicacion enum passed to the constructor.
            this.pictLogoAplicacion.Image = AplicacionUtils.ObtenerIcono(Aplicacion);
            this.lblNombreAplicacion.Text = AplicacionUtils.ObtenerNombre(Aplicacion);
            this.lblUsuarioLogueado.Text = SesionUtils.Instancia.UsuarioLogueado.UserName;

            this.Text = AplicacionUtils.ObtenerNombre(Aplicacion);

            this.panelEncabezado.BackColor = AplicacionUtils.ObtenerColor(Aplicacion);
            this.panelPieAplicacion.BackColor = AplicacionUtils.ObtenerColor(Aplicacion);

            // The menu is built before the starting form is shown, so BotonNivel1Seleccionado is
            // already set from any button marked Inicio.
            CargarMenu();

            FormUtils.MostrarForm(this, frmAplicacion);
        }
        #endregion     

        #region METODOS
        /// <summary>
        /// Finds the user's application whose ID equals the enum's integer value. If there is no
        /// match or Roles is null, the menu stays empty. Every button of every role becomes one
        /// 30-pixel row, in role order.
        /// </summary>
        private void CargarMenu()
        {
            UtilidadesAplicacion Aplicacion = SesionUtils.Instancia.UsuarioLogueado.Aplicaciones
                                                .Where(A => A.ID == (int)this.Aplicacion)
                                                .FirstOrDefault();

            if (Aplicacion != null)
            {
                if (Aplicacion.Roles != null)
                {
                    foreach (UtilidadesRolAplicacion Rol in Aplicacion.Roles)
                    {
                        foreach (UtilidadesBotonNivel1Aplicacion Boton in Rol.Botones)
                        {
                            FlowLayoutPanel panelBoton = new FlowLayoutPanel();

                            // This name is the key ClickBotonMenu and MouseMoveBotonMenu match on;
                            // for example, button ID 7 gives "panelBotonNivel1_7".
                            panelBoton.Name = "panelBotonNivel1_" + Boton.ID.ToString();
                            panelBoton.Width = this.flowLayoutPanelMenu.Width;
                            panelBoton.Height = 30;
                            panelBoton.FlowDirection = FlowDirection.LeftToRight;
                            panelBoton.Cursor = Cursors.Hand;
                            panelBoton.Margin = new Padding(0, 0, 0, 0);

                            IconButton iconBoton = new IconButton();

                            // A null, empty or blank icon class falls back to Bars. Otherwise the
                            // name goes through a case-sensitive Enum.TryParse, so "User" maps to
                            // IconType.User, and a name that does not parse also falls back to
                            // Bars.
                            if (Boton.ClaseIconoFontAwesome == null || Boton.ClaseIconoFontAwesome.Trim() == "")
                            {
                                iconBoton.IconType = FontAwesome.IconType.Bars;
                            }
                            else
                            {
                                if (Enum.TryParse(Boton.ClaseIconoFontAwesome, out FontAwesome.IconType IconButton))
                                {
                                    iconBoton.IconType = IconButton;
                                }
                                else
                                {
                                    iconBoton.IconType = FontAwesome.IconType.Bars;
                                }
                            }

                            iconBoton.Width = 25;
                            iconBoton.Height = 25;
                            iconBoton.Top = 18;
                            iconBoton.InActiveColor = ColorUtils.ObtenerColor("#b8b8b8");
                            // Active and inactive colours are the same, so the icon keeps its grey
                            // on hover; hover feedback comes from the row background instead.
                            iconBoton.ActiveColor = ColorUtils.ObtenerColor("#b8b8b8");

                            Label labelBoton = new Label();

                            labelBoton.Text = Boton.Nombre;
                            labelBoton.ForeColor = ColorUtils.ObtenerColor("#b8b8b8");
                            labelBoton.Font = new Font("Microsoft JhengHei", 9);
                            labelBoton.Size = new Size(80, 25);
                            labelBoton.Margin = new Padding(5);
                            labelBoton.Cursor = Cursors.Hand;

                            // Each lambda captures this iteration's Boton, so clicks on the row,
                            // its label or its icon all open that row's own button.
                            panelBoton.Click += new EventHandler((sender, eventArgs) => { ClickBotonMenu(Boton); });
                            labelBoton.Click += new EventHandler((sender, eventArgs) => { ClickBotonMenu(Boton); });
                            iconBoton.Click += new EventHandler((sender, eventArgs) => { ClickBotonMenu(Boton); });

                            panelBoton.MouseMove += new MouseEventHandler((sender, eventArgs) => { MouseMoveBotonMenu(Boton); });
                            labelBoton.MouseMove += new MouseEventHandler((sender, eventArgs) => { MouseMoveBotonMenu(Boton); });
                            iconBoton.MouseMove += new MouseEventHandler((sender, eventArgs) => { MouseMoveBotonMenu(Boton); });

                            // A button flagged Inicio starts shaded and selected; if several are
                            // flagged, the last one added stays in BotonNivel1Seleccionado, while
                            // all of them keep the shade.
                            if (Boton.Inicio)
                            {
                                panelBoton.BackColor = ColorUtils.ObtenerColor("#4a4a4a");
                                BotonNivel1Seleccionado = Boton;
                            }

                            panelBoton.Controls.Add(iconBoton);
                            panelBoton.Controls.Add(labelBoton);

                            this.flowLayoutPanelMenu.Controls.Add(panelBoton);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Records the clicked button as selected and finds its row by name. It then resolves a
        /// form from Boton.URL and shows it. Next it repaints the rows and hides the other MDI
        /// children of SesionUtils.Instancia.frmPrincipal. The foreach casts rely on CargarMenu
        /// adding only FlowLayoutPanels to flowLayoutPanelMenu.
        /// </summary>
        private void ClickBotonMenu(UtilidadesBotonNivel1Aplicacion Boton)
        {
            FlowLayoutPanel FlowLayoutPanel = null;

            BotonNivel1Seleccionado = Boton;

            foreach (FlowLayoutPanel FlowLayoutPanelMenu in flowLayoutPanelMenu.Controls)
            {
                if (FlowLayoutPanelMenu.Name == "panelBotonNivel1_" + Boton.ID.ToString())
                {
                    FlowLayoutPanel = FlowLayoutPanelMenu;
                }
            }

            Form frmAplicacionBoton = FormUtils.ObtenerFormAplicacion(Boton.URL);

            if (frmAplicacionBoton != null)
            {
                FormUtils.MostrarForm(this, frmAplicacionBoton);
            }

            // Every row is reset to black before the clicked row is shaded #4a4a4a, so the earlier
            // selection loses its shade.
            foreach (FlowLayoutPanel FlowLayoutPanelMenu in flowLayoutPanelMenu.Controls)
            {
                FlowLayoutPanelMenu.BackColor = Color.Black;
            }

            FlowLayoutPanel.BackColor = ColorUtils.ObtenerColor("#4a4a4a");

            // Children are matched by Name, not by reference; when Boton.URL gives no form, no
            // child is detached or hidden.
            foreach (Form frmForm in SesionUtils.Instancia.frmPrincipal.MdiChildren)
            {
                if (frmAplicacionBoton != null && frmForm.Name != frmAplicacionBoton.Name)
                {
                    frmForm.MdiParent = null;
                    frmForm.Hide();
                }
            }
        }

        /// <summary>
        /// Leaves the selected row at its #4a4a4a shade, turns every other row black and shades the
        /// hovered row #333333. Rows are only repainted by this method or by a click, so the last
        /// hovered row keeps its shade until then.
        /// </summary>
        private void MouseMoveBotonMenu(UtilidadesBotonNivel1Aplicacion Boton)
        {
            foreach (FlowLayoutPanel FlowLayoutPanel in flowLayoutPanelMenu.Controls)
            {
                if (BotonNivel1Seleccionado != null && FlowLayoutPanel.Name == "panelBotonNivel1_" + BotonNivel1Seleccionado.ID.ToString()) { continue; }

                FlowLayoutPanel.BackColor = Color.Black;

                if (FlowLayoutPanel.Name == "panelBotonNivel1_" + Boton.ID.ToString())
                {
                    FlowLayoutPanel.BackColor = ColorUtils.ObtenerColor("#333333");
                }
            }
        }

        private void panelUsuario_MouseMove(object sender, MouseEventArgs e)
        {
            MarcarUsuario();
        }

        private void panelUsuario_MouseLeave(object sender, EventArgs e)
        {
            DesmarcarUsuario();
        }

        private void pictImagenPerfilUsuario_MouseMove(object sender, MouseEventArgs e)
        {
            MarcarUsuario();
        }

        private void pictImagenPerfilUsuario_MouseLeave(object sender, EventArgs e)
        {
            DesmarcarUsuario();
        }

        private void lblUsuarioLogueado_MouseMove(object sender, MouseEventArgs e)
        {
            MarcarUsuario();
        }

        private void lblUsuarioLogueado_MouseLeave(object sender, EventArgs e)
        {
            DesmarcarUsuario();
        }

        private void panelNombreAplicacion_MouseMove(object sender, MouseEventArgs e)
        {
            MarcarAplicacion();
        }

        private void panelNombreAplicacion_MouseLeave(object sender, EventArgs e)
        {
            DesmarcarAplicacion();
        }

        private void pictLogoAplicacion_MouseMove(object sender, MouseEventArgs e)
        {
            MarcarAplicacion();
        }

        private void lblNombreAplicacion_MouseMove(object sender, MouseEventArgs e)
        {
            MarcarAplicacion();
        }

        private void lblNombreAplicacion_MouseLeave(object sender, EventArgs e)
        {
            DesmarcarAplicacion();
        }

        private void pictLogoAplicacion_MouseLeave(object sender, EventArgs e)
        {
            DesmarcarAplicacion();
        }

        /// <summary>
        /// The label and the user icon dim to #d9d9d9 while the pointer is over any part of the
        /// user area; DesmarcarUsuario restores white.
        /// </summary>
        private void MarcarUsuario()
        {
            this.lblUsuarioLogueado.ForeColor = ColorUtils.ObtenerColor("#d9d9d9");
            this.iconButtonUsuario.ActiveColor = ColorUtils.ObtenerColor("#d9d9d9");
        }

        private void DesmarcarUsuario()
        {
            this.lblUsuarioLogueado.ForeColor = ColorUtils.ObtenerColor("#ffffff");
            this.iconButtonUsuario.ActiveColor = ColorUtils.ObtenerColor("#ffffff");
        }

        /// <summary>
        /// Only the name label changes colour on hover; the logo image stays as it is.
        /// </summary>
        private void MarcarAplicacion()
        {
            this.lblNombreAplicacion.ForeColor = ColorUtils.ObtenerColor("#d9d9d9");
        }

        private void DesmarcarAplicacion()
        {
            this.lblNombreAplicacion.ForeColor = ColorUtils.ObtenerColor("#ffffff");
        }

        /// <summary>
        /// The profile dialog is modal and receives this form as its argument.
        /// </summary>
        private void panelUsuario_Click(object sender, EventArgs e)
        {
            frmUtilidadesPerfilUsuario Form = new frmUtilidadesPerfilUsuario(this);

            Form.ShowDialog();
        }

        private void pictImagenPerfilUsuario_Click(object sender, EventArgs e)
        {
            frmUtilidadesPerfilUsuario Form = new frmUtilidadesPerfilUsuario(this);

            Form.ShowDialog();
        }

        private void lblUsuarioLogueado_Click(object sender, EventArgs e)
        {
            frmUtilidadesPerfilUsuario Form = new frmUtilidadesPerfilUsuario(this);

            Form.ShowDialog();
        }

        /// <summary>
        /// Task.Run moves the report off the UI thread. Because of that, every control access
        /// inside EnviarConexion on the tick path goes through Invoke.
        /// </summary>
        private async void timerEnviarConexion_Tick(object sender, EventArgs e)
        {
            await Task.Run(() => EnviarConexion(false));
        }

        private void EnviarConexion(bool Inicio)
        {
            // Any exception from the lookup or the report is discarded. A failure therefore
            // neither throws from the constructor nor escapes this async void tick handler.
            try
            {
                // Nothing is sent when there is no logged-in user or its UserId is 0.
                if (SesionUtils.Instancia.UsuarioLogueado != null && SesionUtils.Instancia.UsuarioLogueado.UserId != 0)
                {
                    if (SesionUtilidades.UsuarioUnicoLogueado)
                    {
                        if (!Inicio)
                        {
                            // Only on timer ticks, and only when single-login is on, the session's
                            // IdConexion is compared with the one LoginUtils returns for this user
                            // and application.
                            UtilidadesUsuarioAplicacion UsuarioAplicacion = LoginUtils.ObtenerUsuarioAplicacion(SesionUtils.Instancia.UsuarioLogueado.UserId, (int)this.Aplicacion);

                            if (SesionUtils.Instancia.UsuarioLogueado.IdConexion != UsuarioAplicacion.IdConexion)
                            {
                                // Invoke runs synchronously on the UI thread. The timer is
                                // disabled before hiding, so no further tick starts while the
                                // end-of-connection dialog is open.
                                this.Invoke((MethodInvoker)(() =>
                                {
                                    this.timerEnviarConexion.Enabled = false;
                                    this.Hide();
                                }));

                                // The dialog is shown on the UI thread. When it returns,
                                // execution continues to the report below.
                                this.Invoke((MethodInvoker)(() =>
                                {
                                    frmFinConexion Form = new frmFinConexion();

                                    Form.ShowDialog();
                                }));
                            }
                        }
                    }

                    // The report carries the raw NroVersion, not the prefixed Version text. It is
                    // also sent after a mismatch, once the dialog closes.
                    LoginUtils.EnviarConexion(SesionUtils.Instancia.UsuarioLogueado.UserId, SesionUtils.Instancia.UsuarioLogueado.IdConexion, (int)this.Aplicacion, this.NroVersion);
                }
            }
            catch (Exception)
            {
            }
        }
        
        private void panelNombreAplicacion_Click(object sender, EventArgs e)
        {
            MostrarAplicaciones();
        }

        private void lblNombreAplicacion_Click(object sender, EventArgs e)
        {
            MostrarAplicaciones();
        }

        private void pictLogoAplicacion_Click(object sender, EventArgs e)
        {
            MostrarAplicaciones();
        }

        /// <summary>
        /// Opens the application list as a modal dialog; the logo, the name label and the name
        /// panel all lead here.
        /// </summary>
        private void MostrarAplicaciones()
        {
            frmUtilidadesAplicaciones Form = new frmUtilidadesAplicaciones();

            Form.ShowDialog();
        }

        private void iconButtonUsuario_MouseMove(object sender, MouseEventArgs e)
        {
            MarcarUsuario();
        }

        private void iconButtonUsuario_MouseLeave(object sender, EventArgs e)
        {
            DesmarcarUsuario();
        }

        private void frmUtilidadesPrincipal_KeyDown(object sender, KeyEventArgs e)
        {
       
        }
        #endregion

        #region PROPIEDADES  
        /// <summary>
        /// Form del menu principal (MDI)
        /// </summary>
        public Form frmAplicacion { get; set; }       

        /// <summary>
        /// Aplicacion
        /// </summary>
        public UtilidadesAplicacionEnum Aplicacion { get; set; }

        /// <summary>
        /// Version
        /// </summary>
        public String Version
        {
            get
            {
                return this.lblVersionAplicacion.Text;
            }
            set
            {
                this.NroVersion = value;
                this.lblVersionAplicacion.Text = "Version: " + value;
            }
        }

        /// <summary>
        /// Written only through the Version setter in the code shown; EnviarConexion sends this
        /// unprefixed value.
        /// </summary>
        public String NroVersion { get; set; }

        /// <summary>
        /// Boton nivel 1 seleccionado
        /// </summary>
        public static UtilidadesBotonNivel1Aplicacion BotonNivel1Seleccionado { get; set; }

        /// <summary>
        /// Id conexion
        /// </summary>
        public String IdConexion { get; set; }
        #endregion

    }
}

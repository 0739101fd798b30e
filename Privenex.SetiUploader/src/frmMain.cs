/*
 * Runs a tray-resident window that logs in through AfipApps and SetiUpload, keeps the session
 * alive with a periodic nop call, and uploads pending F3101 files family by family, fetching a
 * ticket after each accepted file. frmMain_Load must pass the database check before loadApp builds
 * the shared setiUpload, and only then can checkLogin and login use it. The tabbed grids are
 * rebuilt from lists of F3101 or Operacion objects, and each row carries its object in Tag. A
 * right-click stores the row's Id in _rowindex, together with the grid and the row position, and
 * the context-menu handlers then read them. Closing hides the window unless _salir is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Privenex.Afip.LoginV2;
using Privenex.Privenex.SetiUploader.Properties;
using Privenex.SetiUploader.Http;
using Privenex.Util.Log;

namespace Privenex.Privenex.SetiUploader
{
    /// <summary>
    /// Implements ILogeable. The control fields and InitializeComponent are in the designer region
    /// at the bottom. Handlers run on the UI thread, so long work such as uploadF3101 keeps the
    /// window responsive only through its Application.DoEvents calls.
    /// </summary>
    public class frmMain : Form, ILogeable
    {
        /// <summary>
        /// Read right after frmIngresarCausa closes, in the delete and inconsistent-reprocess
        /// handlers. Only when it is false do they go on and write Causa into the error log.
        /// </summary>
        public bool cancelIngresarCausa = false;  
        #region variables privadas del formulario

        /// <summary>
        /// Column and row of the cell whose Estado tooltip gvF3101_CellMouseMove last showed.
        /// Starting at -1 makes the first move onto any cell count as a new cell. CellMouseLeave
        /// hides the tooltip without clearing these, so moving back onto the same cell shows
        /// nothing new.
        /// </summary>
        private int cellColumnIndex = -1;
        private int cellRowIndex = -1;
        /// <summary>
        /// Both stay at -1 and null until the first right-click on a data row in CellMouseClick.
        /// </summary>
        private int selectedIndex = -1;
        private DataGridView selectedGrid = null;
        /// <summary>
        /// OnClosing turns any close into hide-to-tray while this is false. Only
        /// mnuAdminSalir_Click and a failed database check at load set it before calling
        /// Application.Exit, so only those two paths end the program.
        /// </summary>
        private bool _salir = false;
        /// <summary>
        /// Shared by both setBackColorRow overloads. One holds the NroOperacion of the previous
        /// row, and the counter is bumped each time that number changes, so consecutive rows of one
        /// operation share a band color. Neither is reset when a grid is rebuilt, so a new grid's
        /// first band continues from the last parity.
        /// </summary>
        private string nroOficColorGrid = "";
        int cont = 0;
        /// <summary>
        /// Created once in loadApp from Configuracion. login, isLoged, uploadF3101, doTimerNop and
        /// the captcha dialog all use this one instance, so anything that touches it before loadApp
        /// runs would find null.
        /// </summary>
        private SetiUpload setiUpload = null;
        /// <summary>
        /// Replaced with a new AfipApps on every login attempt; only the result of its login call
        /// is used.
        /// </summary>
        private AfipApps afipApp = null;
        /// <summary>
        /// Backing fields for Usuario, Clave and Token. checkLogin passes the three properties to
        /// login after frmLogin closes.
        /// </summary>
        private string _usuario = "";
        private string _clave = "";
        private string _token = "";
        /// <summary>
        /// Read by checkLogin after frmLogin closes. True skips the login call and leaves the app
        /// in the disconnected state.
        /// </summary>
        private bool _cancelLogin = false;

        /// <summary>
        /// Cause text read after frmIngresarCausa closes. It is written through
        /// OperacionDA.updateLogError only when cancelIngresarCausa is false.
        /// </summary>
        public string Causa = "";
        public int id = 0;
        public int ratifica = 0;
        #endregion
        /// <summary>
        /// The form's own logged-in flag, separate from setiUpload.isLoged. checkLogin shows
        /// frmLogin only while this is false, mnuAdminLogin_Click clears it to force a new login,
        /// and doTimerNop clears it when it judges the session lost.
        /// </summary>
        private bool m_IsLoged = false;
        /// <summary>
        /// Counts PerdioLaSesion replies from nopUpload and carries the count across timer ticks.
        /// doTimerNop resets it to 0 only when a nop returns Ok, and compares it with
        /// Configuracion.getMaxTryRefreshSession.
        /// </summary>
        int TryRefreshLogin = 0;
        #region Porpertys
        public string Usuario
        {
            set { _usuario = value; }
            get { return _usuario; }
        }

        public string Clave
        {
            set { _clave = value; }
            get { return _clave; }
        }

        public string Token
        {
            set { _token = value; }
            get { return _token; }
        }

        public bool CancelLogin
        {
            set { _cancelLogin = value; }
            get { return _cancelLogin; }
        }
        #endregion
        /// <summary>
        /// Holds the F3101 Id of the right-clicked row, not a row position; the context-menu
        /// handlers pass it to OperacionDA and showMsgEstado. It stays -1 until the first
        /// right-click, which mnuContextVerDetalle_Click and mnuContextOpenFolder_Click test for.
        /// </summary>
        int _rowindex = -1;
        #region Inicializacion y finalización
        /// <summary>
        /// Se dispone en el constructor el formulario
        /// </summary>
        public frmMain()
        {   
            // Builds all controls and wires their events; no handler can touch a control before
            // this runs.
            InitializeComponent();
        }
        /// <summary>
        /// Any close request, including the window's close box, is cancelled and the form hidden to
        /// the tray unless _salir was set first. base.OnClosing still runs, so Closing subscribers
        /// see the final Cancel value.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (!_salir)
            {
                e.Cancel = true;
                MinimizeInTray();
            }
            base.OnClosing(e);
        }
        #endregion

        #region Test desarrollo forms

        private void button1_Click(object sender, EventArgs e)
        {
            StreamReader sr = new StreamReader("C:\\works\\F3101Seti\\NUnitTests\\FileTest\\LoginError.html");
            String contenido = sr.ReadToEnd();
            sr.Close();

            SetiResponse response = SetiParser.parseLoginHtml(contenido);
        }

        /// <summary>
        /// Metodo de Prueba del funcionamiento del datagrid de mostrar columna con imagen
        /// </summary>
        /// <param name="sender">Control que llama al evento</param>
        /// <param name="e">Eventos parametros</param>
        private void button2_Click(object sender, EventArgs e)
        {   
            gvF3101.AllowUserToAddRows = false;
            gvF3101.AutoGenerateColumns = false;
            gvF3101.AllowUserToDeleteRows = false;

            DataGridViewImageColumn imgCol = new DataGridViewImageColumn();

            DataGridViewColumn c = new DataGridViewColumn();
            

            gvF3101.Columns.AddRange(new DataGridViewColumn[] {c});

        }

        /// <summary>
        /// Metodo de prueba para el llenado de las distintas grillas de la aplicación
        /// </summary>
        /// <param name="sender">Control que llama al evento</param>
        /// <param name="e">Eventos parametros</param>
        private void button3_Click(object sender, EventArgs e)
        {
            llenarGrillas();
        }
        #endregion


        #region Logins

        private bool loginRatificacion(String usuario, String token)
        {           
            return true;
        }
        /// <summary>
        /// Logs in in two stages. AfipApps.login takes the user's key, password and token and
        /// returns a service credential. That credential's token and sign, with the selected
        /// application's service URL, then open the session in setiUpload. Returns true only when
        /// both stages succeed, and each failure path reports on its own before returning false.
        /// setiUpload must already exist, so loadApp has to run first.
        /// </summary>
        private bool login(string usuario, string password, string token)
        {
            bool rta = false;
            string _usuario = null;
            string _password = null;

            {
                _usuario = usuario;
                _password = password;

                afipApp = new AfipApps();

                // A null result returns false without any message, unlike the error-code case
                // below.
                ResponseAppAfip rt = afipApp.login(usuario, password, token);

                if (rt == null)
                return false;

                // Any code other than OK is shown with its message and stops the login before
                // setiUpload is contacted.
                if (rt.Response.Code != RESPONSE_CODE.OK)
                {
                    MessageBox.Show(rt.Response.Message,"Login Error code: "+rt.Response.Code,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                    return false;
                }

                // The upload service is opened with the credential from the AfipApps response, not
                // with the typed password.
                ResultadoUpload msg = setiUpload.loginByToken(rt.ServiceCredential.token, rt.ServiceCredential.sign, rt.AppSelected.servicio.url);

                // On failure the FResponse code and message are shown and passed to
                // DA.InsertError, with -1 where upload errors pass a family Id. They are also
                // logged, and the tray icon switches to disconnected.
                if (msg != ResultadoUpload.Ok)
                {
                    MessageBox.Show(setiUpload.FResponse.Message, "Error en el login - Codigo: "+setiUpload.FResponse.Code
                        ,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                    DA.InsertError(setiUpload.FResponse.Code,setiUpload.FResponse.Message,-1);
                   MyLog.getLog().Error(setiUpload.FResponse.Message);
                    notifyIcon1.Icon = Resources.desconectado;
                    return false;
                }
                else
                    return true;

            }
        }
        #endregion

        #region Actualizacion estado del proceso del upload

        /// <summary>
        /// Shows the operation number and the file being worked on in the status strip. uploadF3101
        /// calls it for each family and resets both labels to "--" when the queue is done.
        /// </summary>
        public void updateEstadoProceso(string operacion, string familia)
        {
            toolStripStatusOperacion.Text = operacion;
            toolStripStatusFamilia.Text = familia;
        }
        #endregion

        #region Evento timer y redimencionamiento del form
        private void timer1_Tick(object sender, EventArgs e)

        { }

        /// <summary>
        /// Minimizing sends the window to the tray. Then the tab control and every grid are resized
        /// from the selected page, whose size all pages of Tab share. With the designer's 1300x424
        /// form, Tab becomes 1290x359. gvF3101 and gvF3101Completas start 50 below the page top to
        /// leave room for their search controls; the other grids start 10 above it.
        /// </summary>
        private void frmMain_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                MinimizeInTray();
            }
            Tab.Width  = this.Width - 10;
            Tab.Height = this.Height - 65;

            // Page Top and Left are measured inside Tab, while each grid's are measured inside its
            // own page. With the designer's page at (4,22), gvF3101 gets Top 72 and Left -6.
            gvF3101.Top = Tab.TabPages[Tab.SelectedIndex].Top +50;
            gvF3101.Left = Tab.TabPages[Tab.SelectedIndex].Left - 10;
            gvF3101.Width = Tab.TabPages[Tab.SelectedIndex].Width - 10;
            gvF3101.Height = Tab.TabPages[Tab.SelectedIndex].Height - 70;

            gvF3101Pendientes.Top = Tab.TabPages[Tab.SelectedIndex].Top - 10;
            gvF3101Pendientes.Left = Tab.TabPages[Tab.SelectedIndex].Left - 10;
            gvF3101Pendientes.Width = Tab.TabPages[Tab.SelectedIndex].Width - 10;
            gvF3101Pendientes.Height = Tab.TabPages[Tab.SelectedIndex].Height- 10;

            gvF3101Error.Top = Tab.TabPages[Tab.SelectedIndex].Top - 10;
            gvF3101Error.Left = Tab.TabPages[Tab.SelectedIndex].Left - 10;
            gvF3101Error.Width = Tab.TabPages[Tab.SelectedIndex].Width - 10;
            gvF3101Error.Height = Tab.TabPages[Tab.SelectedIndex].Height - 10;
            
            gvF3101Inconsistencias.Top = Tab.TabPages[Tab.SelectedIndex].Top - 10;
            gvF3101Inconsistencias.Left = Tab.TabPages[Tab.SelectedIndex].Left - 10;
            gvF3101Inconsistencias.Width = Tab.TabPages[Tab.SelectedIndex].Width - 10;
            gvF3101Inconsistencias.Height = Tab.TabPages[Tab.SelectedIndex].Height - 10;


            gvF3101PendienteRatificacion.Top = Tab.TabPages[Tab.SelectedIndex].Top - 10;
            gvF3101PendienteRatificacion.Left = Tab.TabPages[Tab.SelectedIndex].Left - 10;
            gvF3101PendienteRatificacion.Width = Tab.TabPages[Tab.SelectedIndex].Width - 10;
            // Leaving 80 instead of 10 keeps the strip below this grid free for
            // btnRatificarSeleccionadas.
            gvF3101PendienteRatificacion.Height = Tab.TabPages[Tab.SelectedIndex].Height - 80;

            // Places the button at the page's bottom-right. With a 1029x352 page and a 150x32
            // button, Top = 352 - 32 - 30 = 290 and Left = 1029 - 150 - 50 = 829.
            btnRatificarSeleccionadas.Top = Tab.TabPages[Tab.SelectedIndex].Height - btnRatificarSeleccionadas.Height - 30;
            btnRatificarSeleccionadas.Left = Tab.TabPages[Tab.SelectedIndex].Width - btnRatificarSeleccionadas.Width - 50;


            gvF3101Ratificadas.Top = Tab.TabPages[Tab.SelectedIndex].Top - 10;
            gvF3101Ratificadas.Left = Tab.TabPages[Tab.SelectedIndex].Left - 10;
            gvF3101Ratificadas.Width = Tab.TabPages[Tab.SelectedIndex].Width - 10;
            gvF3101Ratificadas.Height = Tab.TabPages[Tab.SelectedIndex].Height - 10;

            gvF3101NoRatificadas.Top = Tab.TabPages[Tab.SelectedIndex].Top - 10;
            gvF3101NoRatificadas.Left = Tab.TabPages[Tab.SelectedIndex].Left - 10;
            gvF3101NoRatificadas.Width = Tab.TabPages[Tab.SelectedIndex].Width - 10;
            gvF3101NoRatificadas.Height = Tab.TabPages[Tab.SelectedIndex].Height - 10;

            gvF3101Completas.Top = Tab.TabPages[Tab.SelectedIndex].Top + 50;
            gvF3101Completas.Left = Tab.TabPages[Tab.SelectedIndex].Left - 10;
            gvF3101Completas.Width = Tab.TabPages[Tab.SelectedIndex].Width - 10;
            gvF3101Completas.Height = Tab.TabPages[Tab.SelectedIndex].Height - 70;

            
        }
        #endregion

        /// <summary>
        /// Double-clicking the tray icon restores the window and its taskbar button.
        /// </summary>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowFromTray();
        }
        #region Métodos para Check Login. 
        private void checkLoginRatificacion()
        { 
        }

        /// <summary>
        /// Shows frmLogin only while m_IsLoged is false, then either records the cancel or calls
        /// login with the current Usuario, Clave and Token. Success starts timerSendNop, the
        /// keep-alive, and sets the connected icon. Cancel or failure sets the disconnected icon,
        /// and failure also stops that timer. Whatever the outcome, the window is minimized, the
        /// upload menu item follows m_IsLoged and the three main grids are refilled.
        /// </summary>
        private void checkLogin()
        {          
          if (!m_IsLoged)
            {                       
                frmLogin flogin = new frmLogin();

                // CancelLogin and the three credential properties are read only after this modal
                // dialog returns.
                flogin.setFormParent(this);
                flogin.ShowDialog();

                if (CancelLogin)
                {
                    notifyIcon1.BalloonTipText = "Privenex Seti no ingreso Cuit y Token";
                    notifyIcon1.BalloonTipTitle = "Privenex Seti - desconectado";
                    notifyIcon1.Text = "Privenex Seti - desconectado ";
                    notifyIcon1.ShowBalloonTip(1000);
                    notifyIcon1.Icon = Resources.desconectado;
                    m_IsLoged = false;
                }
                else
                {
                    bool islogin = login(Usuario, Clave, Token);

                    if (islogin)
                    {
                        notifyIcon1.BalloonTipText = "Privenex Seti esta minimizada";
                        notifyIcon1.BalloonTipTitle = "Privenex Seti - conectado";
                        notifyIcon1.Text = "Privenex Seti - conectado ";
                        notifyIcon1.ShowBalloonTip(1000);
                        notifyIcon1.Icon = Resources.Login;
                        // The keep-alive timer runs only after a successful login; doTimerNop
                        // stops it again when the session is lost.
                        timerSendNop.Enabled = true;
                        m_IsLoged = true;
                    }
                    else
                    {
                        notifyIcon1.BalloonTipText = "Privenex Seti no ingreso Cuit y Token";
                        notifyIcon1.BalloonTipTitle = "Privenex Seti - desconectado";
                        notifyIcon1.Text = "Privenex Seti - desconectado ";
                        notifyIcon1.ShowBalloonTip(1000);
                        notifyIcon1.Icon = Resources.desconectado;
                        timerSendNop.Enabled = false;
                        m_IsLoged = false;
                    }
                }
            }       

            // Runs in every case, so the form also ends minimized when the user was already logged
            // in and no dialog appeared.
            WindowState = FormWindowState.Minimized;

            mnuAdminUpload.Enabled = m_IsLoged;                     

            llenarGrillas();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            if (isLoged())
            {
                if (uploadF3101())
                {
                    notifyIcon1.Icon = Resources.Login;
                }
                else
                {
                    notifyIcon1.BalloonTipText = "Privenex Seti se produjo un error al subir un archivo";
                    notifyIcon1.BalloonTipTitle = "Privenex Seti";
                    notifyIcon1.Text = "Privenex Seti - Error upload ";
                    notifyIcon1.Icon = Resources.error;
                    notifyIcon1.ShowBalloonTip(100);
                }
            }
        }
        #endregion

        /// <summary>
        /// Asks setiUpload whether its session is alive. On false it only updates the tray balloon
        /// and icon and returns false; m_IsLoged and timerSendNop are left as they are.
        /// </summary>
        private bool isLoged()
        {
            if (!setiUpload.isLoged())
            {
                notifyIcon1.BalloonTipText = "Privenex Seti Perdio la conección con el sito www.afip.gov.ar.";
                notifyIcon1.BalloonTipTitle = "Privenex Seti";
                notifyIcon1.Text = "Privenex Seti - desconectado ";
                notifyIcon1.Icon = Resources.desconectado;
                notifyIcon1.ShowBalloonTip(100);
                return false;
            }
            return true;
        }
       
        /// <summary>
        /// Works through the pending queue. Each Operacion returned by DA.getF3101ProximoPendiente
        /// is processed family by family until the call returns null or a family fails. Every
        /// family's file must exist and must not be processed yet. After an Ok upload the captcha
        /// dialog runs and the ticket is saved beside the file as .ticket.html;
        /// ErrorAlSubirSinErrores tries for a .ticket.pdf instead. A failure records error states,
        /// sets Terminar and breaks. Returns true on a normal end and false only for an already
        /// processed family; exceptions are logged and rethrown.
        /// </summary>
        private bool uploadF3101()
        {            
            // Lets pending paint and input messages run before the long loop holds the UI thread;
            // the calls inside the loop do the same between steps.
            Application.DoEvents();
            MyLog.getLog().Debug("Form.UploadF3101 INI");

            try
            {
                Application.DoEvents();
              
                Operacion operacion = DA.getF3101ProximoPendiente();
                List<ItemFamilia> f3101List;
                bool Terminar = false;
                // Ends when the next-pending call returns null or a family has set Terminar. A
                // single failure therefore halts the whole queue, not just its own operation.
                while (operacion != null && !Terminar)
                {
                    MyLog.getLog().Debug("Proximo pendiente:"+operacion.ToString());
                    f3101List = operacion.getFamilia();
                    
                    foreach (ItemFamilia f3101 in f3101List)
                    {
                        MyLog.getLog().Debug("Un item: " + f3101.ToString());
                       
                        updateEstadoProceso(operacion.NroOperacion, f3101.FullPath);

                        // A missing file marks both the family and its operation as errors and
                        // records ErrorArchivoNoExiste with the path. The run then ends without
                        // attempting an upload.
                        if (!File.Exists(f3101.FullPath))
                        {
                            Application.DoEvents();
                            MyLog.getLog().Info("UploadF3101 Archivo no existe - Familia: " + f3101.Familia + " - Archivo:" + f3101.FullPath);
                            DA.updateProcesadoError(f3101);
                            DA.updateOperacionError(operacion);
                            DA.InsertError(ResultadoUpload.ErrorArchivoNoExiste, "El archivo No existe. Path: " + f3101.FullPath, f3101.Id);
                            MyLog.getLog().Error(setiUpload.FResponse.Message);
                            Terminar = true;
                            break;
                        }
                        // Only families for which DA.isProccess returns false are uploaded. The
                        // else branch returns false at once and skips resetF3101ProximoPendiente
                        // and the status reset at the end.
                        if (!DA.isProccess(f3101))
                        {
                            MyLog.getLog().Info("Inicio Upload Familia: " + f3101.Familia + " - Archivo:" + f3101.FullPath);
                            // Blocking upload through the logged-in session. Its ResultadoUpload
                            // picks one of the three branches below, and setiUpload.FResponse
                            // holds the details used in error records.
                            ResultadoUpload isOk = setiUpload.upload(f3101.FullPath);

                           if (isOk == ResultadoUpload.Ok)
                            {
                                MyLog.getLog().Info("Upload Ok - Familia: " + f3101.Familia + " - Archivo:" + f3101.FullPath);

                                // The family is marked processed before the captcha and ticket
                                // steps, and each of those calls its own DA update methods if it
                                // fails.
                                DA.updateProcesadoOK(f3101);

                                String fileName = Path.GetFileNameWithoutExtension(f3101.FullPath);
                                // Builds the ticket path beside the uploaded file: for
                                // D:\in\fam1.pdf, fileName is fam1 and Dir is
                                // D:\in\fam1.ticket.html.
                                String Dir = Path.GetDirectoryName(f3101.FullPath) + "\\" + fileName + ".ticket.html";

                                MyLog.getLog().Info("Inicio GetTicket - Familia: " + f3101.Familia + " - Archivo:" + f3101.FullPath);
                                
                                // Modal captcha step, given the shared setiUpload, the operation
                                // number and the family. When getResultado is false, captcha
                                // errors are written for both family and operation, no ticket is
                                // requested and the run stops.
                                frmCaptcha fcaptcha = new frmCaptcha();
                                fcaptcha.setSetiUpload(setiUpload, operacion.NroOperacion, f3101);
                                fcaptcha.ShowDialog();
                                
                                if (!fcaptcha.getResultado()) 
                                {
                                    DA.updateProcesadoErrorCaptcha(f3101);
                                    DA.updateOperacionErrorCaptcha(operacion);

                                    MyLog.getLog().Error(setiUpload.FResponse.Message);
                                    Terminar = true;
                                    break;
                                }

                                // The ticket is requested only after the captcha passes. On
                                // success Dir is passed to DA.updateTicket, and showMsgEstado
                                // later opens the family's Ticket as a file.
                                if (setiUpload.getTicket(Dir) == ResultadoUpload.Ok)
                                {
                                    MyLog.getLog().Info("GetTicket OK - Familia: " + f3101.Familia + " - Archivo:" + f3101.FullPath);

                                    Application.DoEvents();  
                                    DA.updateTicket(f3101, Dir);
                                    Application.DoEvents();  
                                }
                                else
                                {
                                    // A ticket failure writes ticket-error states for the family
                                    // and the operation, inserts the FResponse code and message,
                                    // and stops the run.
                                    MyLog.getLog().Info("GetTicket ERROR - Familia: " + f3101.Familia + " - Archivo:" + f3101.FullPath);
                                    DA.updateProcesadoErrorTicket(f3101);
                                    DA.updateOperacionErrorTicket(operacion);
                                    DA.InsertError(setiUpload.FResponse.Code, setiUpload.FResponse.Message, f3101.Id);
                                     MyLog.getLog().Error(setiUpload.FResponse.Message);
                                    Terminar = true;
                                    break;
                                }
                            }
                            else if (isOk == ResultadoUpload.ErrorAlSubirSinErrores)
                            {
                                //Entro en el retorno Ok pero con errores. 
                                String fileName = Path.GetFileNameWithoutExtension(f3101.FullPath);
                                // Same naming as the Ok branch but with a .pdf extension:
                                // D:\in\fam1.pdf gives D:\in\fam1.ticket.pdf. No captcha dialog is
                                // shown on this path.
                                String Dir = Path.GetDirectoryName(f3101.FullPath) + "\\" + fileName + ".ticket.pdf";
                               
                                ///SI el setiUpload ya subio el acuse en formato Pdf entonces llama al metodo de reTry para intentar obtener el acuse. 
                                if (setiUpload.getReTryTicket(Dir) == ResultadoUpload.Ok)
                                {
                                    MyLog.getLog().Info("GetTicket OK - Familia: " + f3101.Familia + " - Archivo:" + f3101.FullPath);

                                    Application.DoEvents();
                                    DA.updateTicket(f3101, Dir);
                                    Application.DoEvents();
                                }
                                else
                                {
                                    MyLog.getLog().Info("GetTicket ERROR - Familia: " + f3101.Familia + " - Archivo:" + f3101.FullPath);
                                    DA.updateProcesadoErrorTicket(f3101);
                                    DA.updateOperacionErrorTicket(operacion);
                                    DA.InsertError(setiUpload.FResponse.Code, setiUpload.FResponse.Message, f3101.Id);
                                    MyLog.getLog().Error(setiUpload.FResponse.Message);
                                    Terminar = true;
                                    break;
                                }

                            }
                            else
                            {
                                // Any other result counts as an upload failure, and FResponse.Code
                                // decides which pair of states is written.
                                MyLog.getLog().Info("Upload ERROR " + setiUpload.FResponse.Message + " - Familia: " + f3101.Familia + " - Archivo:" + f3101.FullPath);


                                // Code -1 or ErrorEstadoF3101Pre writes the updateProcesadoError
                                // pair, and any other code writes the updateProcesadoProblema
                                // pair. Both paths then insert the error and stop the run.
                                if ((int)setiUpload.FResponse.Code == -1 /*Es error de http*/ ||
                                    setiUpload.FResponse.Code == ResultadoUpload.ErrorEstadoF3101Pre )///Error cuando el estado es incorrecto. Debe queda 15. 
                                                      
                                {
                                    
                                    DA.updateProcesadoError(f3101);
                                    DA.updateOperacionError(operacion);
                                }
                                else
                                {                                                         
                                    DA.updateProcesadoProblema(f3101);
                                    DA.updateOperacionProblema(operacion);
                                }
                                DA.InsertError(setiUpload.FResponse.Code, setiUpload.FResponse.Message, f3101.Id);
                                Terminar = true;
                                break;
                            }
                        }
                        else
                        {
                            MyLog.getLog().Error("Error Intenta reprocesar una oficilizacion, Id = " + f3101.Id + " IdF3101=" + f3101.parent.IdOperacion);
                            Terminar = true;
                            return false;
                        }

                    }
                    // Runs once the family loop is left, whether it completed or a failure broke
                    // out of it. When Terminar is set, the while condition ends the run after the
                    // next-pending fetch below.
                    DA.updateOperacionOk(operacion);
                
                    operacion = DA.getF3101ProximoPendiente();
                }
                // Reached when the queue is empty or a failure set Terminar, but not after the
                // early return false or an exception.
                DA.resetF3101ProximoPendiente();

                updateEstadoProceso("--", "--");
                                              
                return true;
            }
            catch (Exception ex)
            {


                MyLog.getLog().Error("Form->uploadF3101() Error: " + ex.Message );
                // Passes the exception on to the caller. doUpload, used by the menu path, catches
                // it and shows ex.ToString in a message box.
                throw ex;
            }
        }
        #region Llenar grilla
        /// <summary>
        /// Each of these methods pairs one DA query with one grid and hands both to llenarGrilla,
        /// which rebuilds that grid's columns from scratch.
        /// </summary>
        private void llenarGrillaConError()
        {
            List<F3101> F3101List = DA.getAllsF3101Error();
            llenarGrilla(F3101List, gvF3101Error);
        }
        private void llenarGrillaConPendientes()
        {
            List<F3101> F3101List = DA.getAllsF3101Pendientes();
            llenarGrilla(F3101List, gvF3101Pendientes);

        }
        /// <summary>
        /// Passes the Completas search text and its four match-mode radio buttons. The buttons
        /// share one container, so normally only one is checked, and Contenga starts checked.
        /// </summary>
        private void llenarGrillaFinalizadas()
        {
            List<F3101> F3101List = DA.getFinalizadasF3101(txtFinalizadoSearch.Text
                                            , optCompletaExacta.Checked,optCompletaEmpieze.Checked,optCompletaTermine.Checked,optCompletaContenga.Checked);
            llenarGrilla(F3101List, gvF3101Completas);
        }
        private void llenarGrillaInconsistencias()
        {
            List<F3101> F3101List = DA.getInconsistenciasF3101();
            llenarGrilla(F3101List, gvF3101Inconsistencias);
        }

        private void llenarGrillaRatificadas()
        {
            List<F3101> F3101List = DA.getRatificadas();
            llenarGrilla(F3101List, gvF3101Ratificadas);
        }

        private void llenarGrillaNoRatificadas()
        {
            List<F3101> F3101List = DA.getNoRatificadas();
            llenarGrilla(F3101List, gvF3101NoRatificadas);
        }

        /// <summary>
        /// Ratification rows are Operacion objects rather than F3101 objects, so they go through
        /// llenarGrillaRetificarOperaciones and its own column layout.
        /// </summary>
        private void llenarGrillaPendienteRatificacion()
        {
            List<Operacion> Operaciones = DA.getPendientesARatificar();
            llenarGrillaRetificarOperaciones(Operaciones, gvF3101PendienteRatificacion);
        }

        /// <summary>
        /// Fills gvF3101 on the first tab from txtSearch and its radio buttons. btnSearch, the
        /// Enter key (AcceptButton) and tab index 0 all call it.
        /// </summary>
        private void llenarGrillaConImagen()
        {
            List<F3101> F3101List = DA.getActivasF3101
                (txtSearch.Text, optExacta.Checked,optEmpieze.Checked,optTermine.Checked,optContenga.Checked);
             llenarGrilla(F3101List, gvF3101);
        }

        /// <summary>
        /// Rebuilds the ratification grid with six columns whose order other code relies on. Index
        /// 2 is Ratificar and index 3 is No Ratificar, read by haySeleccionadasParaRatificar and
        /// CellMouseUp. CellValueChanged on gvF3101PendienteRatificacion is unhooked while rows are
        /// filled, so the values set in code do not raise it, and hooked again at the end. Both
        /// steps always act on that grid, whatever gv is.
        /// </summary>
        private void llenarGrillaRetificarOperaciones(List<Operacion> operaciones, DataGridView gv)
        {

            gvF3101PendienteRatificacion.CellValueChanged -= new DataGridViewCellEventHandler(gvF3101PendienteRatificacion_CellValueChanged);
            gv.Rows.Clear();
            // Columns are removed and recreated on every fill, so any earlier column setup on this
            // grid is lost.
            gv.Columns.Clear();
            gv.AllowUserToAddRows = false;

            gv.AutoGenerateColumns = false;
            gv.AllowUserToDeleteRows = false;


            DataGridViewImageColumn Estado = new DataGridViewImageColumn();
            Estado.DataPropertyName = "Estado";
            Estado.HeaderText = "Estado";
            gv.Columns.Add(Estado);
            Estado.Width = 45;


            DataGridViewTextBoxColumn NumOperacion = new DataGridViewTextBoxColumn();
            NumOperacion.DataPropertyName = "Num. Operacion";
            NumOperacion.HeaderText = "Num. Operacion";
            NumOperacion.Width = 300;
            gv.Columns.Add(NumOperacion);

            DataGridViewCheckBoxColumn checkRatificar = new DataGridViewCheckBoxColumn();
            checkRatificar.DataPropertyName = "Ratificar";
            checkRatificar.HeaderText = "Ratificar";
            gv.Columns.Add(checkRatificar);
            checkRatificar.Width = 45;

            DataGridViewCheckBoxColumn checkNoRatificar = new DataGridViewCheckBoxColumn();
            checkNoRatificar.DataPropertyName = "NoRatificar";
            checkNoRatificar.HeaderText = "No Ratificar";
            gv.Columns.Add(checkNoRatificar);
            checkNoRatificar.Width = 45;
            
            DataGridViewButtonColumn verFamilias = new DataGridViewButtonColumn();
            verFamilias.DataPropertyName = "Ver Familias";
            verFamilias.HeaderText = "Ver Familias";
            gv.Columns.Add(verFamilias);
            verFamilias.Width = 100;

            DataGridViewTextBoxColumn motivoError = new DataGridViewTextBoxColumn();
            motivoError.DataPropertyName = "Comentario";
            motivoError.HeaderText = "Comentario";
            gv.Columns.Add(motivoError);
            motivoError.Width = 400;

            // Local row counter; it hides the cont field that setBackColorRow uses for banding.
            int cont = 0;
            foreach (Operacion  oper in operaciones)
            {
                
                gv.Rows.Add();
                // The Operacion object is kept in Tag so later handlers can reach it from the row.
                gv.Rows[cont].Tag = oper;
                setBackColorRow(gv.Rows[cont].DefaultCellStyle, oper);
              
                int i = 0;

                // Cell writes must follow the column order above, since i advances by one per
                // column.
                gv[i++, cont].Value = HelperEstados.getImageFromEstado(oper.Estado);
                gv[i++, cont].Value = oper.NroOperacion;
                // Estado 20 shows as a checked Ratificar box and Estado 21 as a checked No
                // Ratificar box. Any other value leaves both boxes unchecked.
                gv[i++, cont].Value = oper.Estado == 20;
                gv[i++, cont].Value = oper.Estado == 21;
                gv[i++, cont].Value = ">>";
                gv[i++, cont].Value = oper.ErrorRatificacion;
                
                cont++;

            }

            gvF3101PendienteRatificacion.CellValueChanged += new DataGridViewCellEventHandler(gvF3101PendienteRatificacion_CellValueChanged);
        }

        /// <summary>
        /// LLena cada una de las grillas existentes en la aplicación. 
        /// </summary>
        /// <param name="F3101s">Es la lista de operaciones que deben ir en la lista correspondiente</param>
        /// <param name="gv">el control datagridview que aloja la información de la grilla</param>
        private void llenarGrilla(List<F3101> F3101s,DataGridView gv)
        {
            // Rebuilds the grid from scratch on every call: rows and columns are removed, then six
            // columns are added in the order the cell writes below follow.
            gv.Rows.Clear();
            gv.Columns.Clear();
            gv.AllowUserToAddRows = false;

            gv.AutoGenerateColumns = false;
            gv.AllowUserToDeleteRows = false;

            
            DataGridViewImageColumn Estado = new DataGridViewImageColumn();
            Estado.DataPropertyName = "Estado";
            Estado.HeaderText = "Estado";
            gv.Columns.Add(Estado);
            Estado.Width = 45;

            DataGridViewTextBoxColumn NumOperacion = new DataGridViewTextBoxColumn();
            NumOperacion.DataPropertyName = "Num. Operacion";
            NumOperacion.HeaderText = "Num. Operacion";
            NumOperacion.Width = 110;
            gv.Columns.Add(NumOperacion);

            DataGridViewTextBoxColumn DestipoDocumentacion = new DataGridViewTextBoxColumn();
            DestipoDocumentacion.DataPropertyName = "Tip. Documentacion";
            DestipoDocumentacion.HeaderText = "Tip. Documentacion";
            DestipoDocumentacion.Width = 128;
            gv.Columns.Add(DestipoDocumentacion);

            DataGridViewTextBoxColumn NroTicketEntregaAdicional = new DataGridViewTextBoxColumn();
            NroTicketEntregaAdicional.DataPropertyName = "Ticket Adicional";
            NroTicketEntregaAdicional.HeaderText = "Ticket Adicional";
            NroTicketEntregaAdicional.Width = 150;
            gv.Columns.Add(NroTicketEntregaAdicional);

            
            DataGridViewTextBoxColumn Familia = new DataGridViewTextBoxColumn();
            Familia.DataPropertyName = "Familia";
            Familia.HeaderText = "Familia";
            Familia.Width = 300;
            gv.Columns.Add(Familia);

            DataGridViewTextBoxColumn Archivo = new DataGridViewTextBoxColumn();
            Archivo.DataPropertyName = "Archivo";
            Archivo.HeaderText = "Archivo";
            Archivo.Width = 400;
            gv.Columns.Add(Archivo);
            
            int cont = 0;
            foreach (F3101 f in F3101s)
            {
                gv.Rows.Add();
                // Tag holds the F3101 itself. The double-click, right-click, tooltip and
                // open-folder handlers cast it back to F3101, so only F3101 objects may be stored
                // here.
                gv.Rows[cont].Tag = f;
                setBackColorRow(gv.Rows[cont].DefaultCellStyle, f);

                int i = 0;
                // Column 0 gets an image chosen by HelperEstados from the numeric Estado. Column 5
                // gets only the file name, fam1.pdf for D:\in\fam1.pdf, and the full path stays on
                // the Tag object.
                gv[i++, cont].Value = HelperEstados.getImageFromEstado(f.Estado);
                gv[i++, cont].Value = f.NroOperacion; 
                gv[i++, cont].Value = f.TipoDocumentacion;
                gv[i++, cont].Value = f.NroTicketEntregaAdicional;
                gv[i++, cont].Value = f.Familia;
                gv[i++, cont].Value = Path.GetFileName(f.FullPath);
                
                cont++;
                
            }
        }

        /// <summary>
        /// Alternates two background colors per operation rather than per row, because the counter
        /// moves only when NroOperacion changes. Starting from cont 0 with rows A, A, B, C, both A
        /// rows get 1 (Beige), B gets 2 (AliceBlue) and C gets 3 (Beige). The counter wraps from
        /// 201 to 1, so 200 (AliceBlue) is followed by 1 (Beige) and the alternation holds. Estado
        /// 20 overrides either color with yellow.
        /// </summary>
        private void setBackColorRow(DataGridViewCellStyle dgvStyle,Operacion oper)
        {

            if (oper.NroOperacion != nroOficColorGrid)
            {
                nroOficColorGrid = oper.NroOperacion;
                cont ++;
                if (cont == 201) cont = 1;
            }

            if ((cont % 2) == 0)
            {
                dgvStyle.BackColor = Color.AliceBlue;
            }
            else
            {
                dgvStyle.BackColor = Color.Beige;
            }
            if (oper.Estado == 20) dgvStyle.BackColor = Color.Yellow;

        }

        /// <summary>
        /// Same banding as the Operacion overload, sharing nroOficColorGrid and cont, so any change
        /// to one overload must be made in both.
        /// </summary>
        private void setBackColorRow(DataGridViewCellStyle dgvStyle, F3101 f)
        {

            if (f.NroOperacion != nroOficColorGrid)
            {
                nroOficColorGrid = f.NroOperacion;
                cont ++;
                if (cont == 201) cont = 1;
            }

            if ((cont % 2) == 0)
            {
                dgvStyle.BackColor = Color.AliceBlue;
            }
            else
            {
                dgvStyle.BackColor = Color.Beige;
            }
            if (f.Estado == 20) dgvStyle.BackColor = Color.Yellow;
          

        }
        /// <summary>
        /// Refreshes only gvF3101, gvF3101Error and gvF3101Pendientes; the other grids are not
        /// touched here.
        /// </summary>
        private void llenarGrillas()
        {   
            llenarGrillaConImagen();
            llenarGrillaConError();
            llenarGrillaConPendientes();
        }
        #endregion

        #region Metodos de redimensionado del form, situar en la barra de notificaciones.
        /// <summary>
        /// Reverses MinimizeInTray by restoring the window and putting its taskbar button back.
        /// </summary>
        private void ShowFromTray()
        {
            WindowState = FormWindowState.Normal;
            ShowInTaskbar = true;
        }

        /// <summary>
        /// Removes the taskbar button before minimizing. The window can then be reached only
        /// through the tray icon's double-click or the Abrir menu item.
        /// </summary>
        private void MinimizeInTray()
        {   
            ShowInTaskbar = false;
            WindowState = FormWindowState.Minimized;
            notifyIcon1.BalloonTipText = "Privenex Seti esta minimizada";
            notifyIcon1.ShowBalloonTip(500);
            
        }
        #endregion

        private void button4_Click(object sender, EventArgs e)
        {
            setiUpload.isLoged();
        }

        /// <summary>
        /// Each keep-alive tick hands off to doTimerNop, which stops this timer while it works.
        /// </summary>
        private void timerSendNop_Tick(object sender, EventArgs e)
        {
            doTimerNop();
           
        }

        /// <summary>
        /// Keep-alive check. The timer is paused, then nopUpload is retried once a second while it
        /// returns PerdioLaSesion and TryRefreshLogin is below the configured maximum.
        /// ErrorGeneral, or a counter at the maximum, counts as a lost session: the icon goes
        /// disconnected, m_IsLoged is cleared, the timer stays off and the grids refresh. Any other
        /// result restarts the timer.
        /// </summary>
        private void doTimerNop()
        {
            MyLog.getLog().Debug("Form1->timerSendNop_Tick->doTimerNop() Verificado la sesion");

            //pausar temporalmente el timer 
            timerSendNop.Enabled = false;

            if (m_IsLoged) MyLog.getLog().Info("Form1->timerSendNop_Tick->doTimerNop() - Tiene session"); else MyLog.getLog().Info("Form1->timerSendNop_Tick->doTimerNop() - NO Tiene session");

            ResultadoUpload errUPload;

            // nopUpload runs before the counter test. With a maximum of 3 and constant
            // PerdioLaSesion it is called four times: TryRefreshLogin goes 1, 2, 3, and the fourth
            // call leaves the loop because 3 < 3 fails. The counter is not reset here.
            while (((errUPload = setiUpload.nopUpload()) == ResultadoUpload.PerdioLaSesion) && TryRefreshLogin < Configuracion.getMaxTryRefreshSession )
            {
                TryRefreshLogin++;
                MyLog.getLog().Debug("Intento nro:" + Convert.ToString(TryRefreshLogin));

                // Sleep holds the UI thread for a second, and DoEvents then processes queued
                // messages. Because timerSendNop was disabled above, no new tick can start
                // doTimerNop again in the meantime.
                System.Threading.Thread.Sleep(1000);
                Application.DoEvents();
            }

            MyLog.getLog().Debug("TryRefreshLogin:" + Convert.ToString(TryRefreshLogin));
            MyLog.getLog().Debug("errUPload:" + Convert.ToString(errUPload));
            
            // Either condition counts as a lost session, and the retry counter is left at its
            // current value on this path.
            if (errUPload == ResultadoUpload.ErrorGeneral || TryRefreshLogin == Configuracion.getMaxTryRefreshSession)
            {
                MyLog.getLog().Debug("Entro en perdida de sesion");
                MyLog.getLog().Info("Form1->timerSendNop_Tick->doTimerNop() -NopUpload Perdio session");
                MyLog.getLog().Error(setiUpload.FResponse.Message);

                notifyIcon1.BalloonTipText = "Privenex Seti Perdio la session, por favor ingrese nuevamente Cuit y Token";
                notifyIcon1.BalloonTipTitle = "Privenex Seti";
                notifyIcon1.Text = "Privenex Seti - desconectado ";
                notifyIcon1.ShowBalloonTip(1000);
                notifyIcon1.Icon = Resources.desconectado;
                timerSendNop.Enabled = false;
                m_IsLoged = false;
                llenarGrillas();
                MyLog.getLog().Debug("Form1->timerSendNop_Tick->doTimerNop() NopUpload Fin Verificado la sesion");
            }
            else
            {
                // Only an Ok reply resets the retry counter. Other results restart the timer but
                // keep the count for the next tick.
                if (errUPload == ResultadoUpload.Ok)
                {
                    MyLog.getLog().Debug("Tiene sesion");
                    TryRefreshLogin = 0;
                }
                MyLog.getLog().Debug("Form1->timerSendNop_Tick->doTimerNop() NopUpload Fin");

                timerSendNop.Enabled = true;
                MyLog.getLog().Debug("Form1->timerSendNop_Tick->doTimerNop() Fin Verificado la sesion");
            }
        }

        /// <summary>
        /// Sets up the toolTip component that gvF3101_CellMouseMove shows by hand and appends the
        /// running assembly's version to the title. Then it checks the database before anything
        /// else runs.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Turns off the grid's built-in cell tooltips, so only the toolTip component shows
            // text over gvF3101.
            gvF3101.ShowCellToolTips = false;
            toolTip.AutomaticDelay = 0;
            toolTip.OwnerDraw = false;
            toolTip.ShowAlways = true;
            toolTip.ToolTipTitle = "Estado Operacion: ";
            toolTip.UseAnimation = false;
            toolTip.UseFading = false;

            this.Text += " Versión: " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
          
            // Without a database connection the program exits at once. _salir is set first so that
            // OnClosing lets the form close instead of hiding it.
            if (DA.checkConnection())
            {
                loadApp();
            }
            else
            {
                MessageBox.Show("No se puede establer la conexión con el servidor sql.", "Privenex Seti");
                _salir = true;
                Application.Exit();
            }

        }

        /// <summary>
        /// Builds setiUpload and applies configuration before running checkLogin. setiUpload has to
        /// exist first because login uses it.
        /// </summary>
        private void loadApp()
        {
            // Packet size, delay, keep-alive and the dummy-host settings all come from
            // Configuracion, and ConfiguracionAfip is then given the same dummy flag and host
            // values.
            setiUpload = new SetiUpload(Configuracion.getSizePacketUpload, Configuracion.getDelayUpload, Configuracion.getKeepAlive,
                Configuracion.DoAfipDummy, Configuracion.HostDummy );
            ConfiguracionAfip.setDoAfipDummy(Configuracion.DoAfipDummy);
            ConfiguracionAfip.setHostDummy(Configuracion.HostDummy);

            notifyIcon1.Text = "Privenex Seti";
            notifyIcon1.ContextMenuStrip = mnuAdmin;

            // Sets how often the keep-alive runs; the timer itself is enabled only once checkLogin
            // succeeds.
            timerSendNop.Interval = Configuracion.getTimerNopValue;

            // The three test buttons appear only when Configuracion.isDebugForm is true.
            btnPruebaLoginHtml.Visible = Configuracion.isDebugForm;
            btnLlenarGrilla.Visible = Configuracion.isDebugForm;
            btnPruebaUploadHtml.Visible = Configuracion.isDebugForm;
            
            if (!Configuracion.MostrarOperacionesInconsistentes)
            {
                // Index 3 is tabPageInconsistentes in the designer's order. Removing it moves the
                // later tabs down by one but leaves indices 0 to 2, the only ones
                // tabControl_Selecting acts on, unchanged.
                Tab.TabPages.Remove(Tab.TabPages[3]);
                mnuContexItemInconsitenteRepro.Visible = false;
            }


            // checkLogin refills the grids, so the database must be reachable before it runs.
            // frmMain_Load checks this before calling loadApp.
            checkLogin();


            toolStripStatusBBDD.Text = "BBDD:OK";

            if (Configuracion.WorkSqlServer)
            {
                toolStripBBDD.Text = " - SQLServer Version";
            }
            else
            {
                toolStripBBDD.Text = " - Access Version";
            }

            
            // Pressing Enter anywhere on the form triggers btnSearch, which filters the first
            // tab's grid.
            this.AcceptButton = btnSearch;
        }

        private void timerUploadF3101_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs one upload pass behind a session check, which Configuracion.isDebugForm bypasses. A
        /// false result from uploadF3101 switches the tray to the error icon. Exceptions from the
        /// pass are caught and shown in full, so they do not reach the caller.
        /// </summary>
        private void doUpload()
        {
            MyLog.getLog().Debug("doUpload() Inicio");
            try
            {
                
                    if (Configuracion.isDebugForm  || isLoged())
                    {
                        if (uploadF3101())
                        {
                            notifyIcon1.Icon = Resources.Login;
                        }
                        else
                        {
                            notifyIcon1.BalloonTipText = "Privenex Seti se produjo un error al subir un archivo";
                            notifyIcon1.BalloonTipTitle = "Privenex Seti";
                            notifyIcon1.Text = "Privenex Seti - Error en upload ";
                            notifyIcon1.Icon = Resources.error;
                            notifyIcon1.ShowBalloonTip(100);
                        }
                    }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
           MyLog.getLog().Debug("doUpload() Fin");
        }

        /// <summary>
        /// Stops the keep-alive and disables the admin and context menus and the search button for
        /// the length of an upload. Neither the nop timer nor those items can then fire between the
        /// DoEvents calls inside uploadF3101.
        /// </summary>
        private void disableMenuAdmin()
        {
            timerSendNop.Enabled = false;
            mnuAdminUpload.Enabled = false;
            mnuAdminSalir.Enabled = false;
            mnuAdminRecargarGrilla.Enabled = false;
            mnuAdminStop.Enabled = false;
            mnuContexItemCerrar.Enabled = false;
            mnuContexItemReprocesar.Enabled = false;
            mnuContextItemBorrar.Enabled = false;
            mnuContextSetTicket.Enabled = false;
            mnuContextVerDetalle.Enabled = false;
            btnSearch.Enabled = false;
            llenarGrillas();
        }
        /// <summary>
        /// Undoes disableMenuAdmin after refreshing the grids, and this includes restarting
        /// timerSendNop.
        /// </summary>
        private void enableMenuAdmin()
        {
            llenarGrillas();

            mnuAdminUpload.Enabled = true;
            mnuAdminSalir.Enabled = true;
            mnuAdminRecargarGrilla.Enabled = true;
            mnuAdminStop.Enabled = true;
            timerSendNop.Enabled = true;
            mnuContexItemCerrar.Enabled = true;
            mnuContexItemReprocesar.Enabled = true;
            mnuContextItemBorrar.Enabled = true;
            mnuContextSetTicket.Enabled = true;
            mnuContextVerDetalle.Enabled = true;
            mnuContextItemBorrar.Enabled = true;
            btnSearch.Enabled = true;



        }
        /// <summary>
        /// The order matters: disable, upload, enable. doUpload catches exceptions from the upload,
        /// so enableMenuAdmin is reached even when the upload throws.
        /// </summary>
        private void doTimerUploadF3101Tick()
        {
            MyLog.getLog().Debug("form1->doTimerUploadF3101Tick() INICIO");
        
            disableMenuAdmin();
            
            doUpload();

            enableMenuAdmin();

            MyLog.getLog().Debug("form1->doTimerUploadF3101Tick() FIN ");
        }
        #region Open y Closed de la barra de herramientas
        /// <summary>
        /// _salir must be set before Application.Exit; otherwise OnClosing would cancel the close
        /// and only hide the form.
        /// </summary>
        private void mnuAdminSalir_Click(object sender, EventArgs e)
        {
            _salir = true;
            Application.Exit();
        }
        #endregion

        /// <summary>
        /// Tray-menu entry for a manual upload run. Anything that escapes doTimerUploadF3101Tick is
        /// logged rather than shown.
        /// </summary>
        private void mnuAdminUpload_Click(object sender, EventArgs e)
        {   
            try
            {
                doTimerUploadF3101Tick();
                
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error(ex.ToString());
            }
        
            
        }

        /// <summary>
        /// Clearing m_IsLoged makes checkLogin show frmLogin again even when a session already
        /// exists.
        /// </summary>
        private void mnuAdminLogin_Click(object sender, EventArgs e)
        {
            m_IsLoged = false;
            checkLogin();
        }


        private void gvF3101_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
           
            
        }
        private void gvF3101_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            showMsgEstado(Convert.ToInt32(gvF3101.Rows[e.RowIndex].Tag));
        }

        //funcion para hacer una llamada directa al metodo. 
        private void showMsgEstado(int id)
        {
            F3101 f3101 = DA.getF3101ById(id);
            
            switch (f3101.Estado)
            {
                case (int) Estados.Pendiente :
                    MessageBox.Show("Pendiente en subir.", f3101.NroOperacion + " - " + f3101.Familia, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                case (int) Estados.ProcesadoCOnError:
                case (int) Estados.ErrorAlGetTicket:
                case (int) Estados.ErrorEnCaptcha:
                case (int) Estados.ErrorF3101:
                    MessageBox.Show(f3101.NroOperacion + " - " + f3101.Familia + "\n" + f3101.DescError, "Codigo de error: " + f3101.CodError.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;
                case (int)Estados.ProcesadoOk:
                case (int)Estados.ProcesadoOkEnRatificacion:
                case (int)Estados.ProcesadoOKRatificado:
                case (int)Estados.ProcesadoOKRatificadoError:
                case (int)Estados.ProcesadoOkNoRatificado:
                    // The ticket path goes to the shell with UseShellExecute, so whatever program
                    // the system associates with its extension opens it. A missing file gets a
                    // message instead.
                    if (File.Exists(f3101.Ticket))
                    {
                        Process p = new Process();

                        p.StartInfo.UseShellExecute = true;
                        p.StartInfo.FileName = f3101.Ticket;
                        p.Start();
                    }
                    else
                    {
                        MessageBox.Show("No se encuentra el archivo: " + f3101.Ticket, "Privenex Seti", MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                    }
                   
                    break;
                default:
                   MessageBox.Show(f3101.NroOperacion + " - " + f3101.Familia + "\n" + f3101.DescError, "Codigo de error: " + f3101.CodError.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                   break;
            }
        }


        private void timer1_Tick_1(object sender, EventArgs e)
        {
            llenarGrillas();
        }

        private void button1_Click_2(object sender, EventArgs e)
        {
            DA.getF3101Pendientes();
        }

        private void timerRefreshGrid_Tick(object sender, EventArgs e)
        {
            timerSendNop.Enabled = false;
            llenarGrillas();
            timerSendNop.Enabled = true;
        }

        private void mnuAdmin_Opening(object sender, CancelEventArgs e)
        {

        }

        private void mnuAdminOpen_Click(object sender, EventArgs e)
        {
            ShowFromTray();
        }

        private void mnuAdminStop_Click(object sender, EventArgs e)
        {
        }

        private void button1_Click_3(object sender, EventArgs e)
        {
            llenarGrillas();
        }

        private void gvF3101_CellDoubleClick_1(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header double-click, which has no Tag to read.
            if (e.RowIndex < 0) return;
            showMsgEstado(Convert.ToInt32(((F3101)gvF3101.Rows[e.RowIndex].Tag).Id));

        }

        private void gvF3101Pendientes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            showMsgEstado(((F3101)gvF3101Pendientes.Rows[e.RowIndex].Tag).Id);
        }
        private void gvF3101Error_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            showMsgEstado(((F3101)gvF3101Error.Rows[e.RowIndex].Tag).Id);
        }
        /// <summary>
        /// Evento para el boton de subir solo el primer F3101 pendiente que este en el esatdo desacctivado. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click_2(object sender, EventArgs e)
        {
            uploadF3101();
        }
        /// <summary>
        /// Test del IDLocal.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click_3(object sender, EventArgs e)
        {
            MessageBox.Show(DA.getNewF3101Id().ToString());
        }

        private void gvF3101_CellMouseClick(object sender,DataGridViewCellMouseEventArgs e)
        {
            CellMouseClick(e,(DataGridView) sender);
        }

        /// <summary>
        /// Handles only right-clicks on data rows. It selects just that row, records it for the
        /// context menu and shows mnuContext near the clicked cell. The position is the form's
        /// screen origin, plus the grid's offset, plus the widths of displayed columns before the
        /// clicked one, plus the heights of displayed rows above, plus the mouse position inside
        /// the cell. With displayed widths 45 and 110 before column 2 and e.X 5, x is Left +
        /// dgv.Left + 160.
        /// </summary>
        private void CellMouseClick(DataGridViewCellMouseEventArgs e , DataGridView dgv)
        {
            int Xpos = 0;
            int Ypos = 0;
            // Left clicks and clicks on headers (RowIndex -1) are ignored.
            if (e.Button == MouseButtons.Right && e.RowIndex > -1)
            {
                foreach (DataGridViewRow row in dgv.SelectedRows)
                {
                    row.Selected = false;
                }
                dgv.Rows[e.RowIndex].Selected = true;
                //Calculamos la posición del global con respecto al formulario.
                for (int i = 0; i < e.ColumnIndex; i++)
                {
                    if (dgv.Columns[i].Displayed)
                    {
                        Xpos += dgv.Columns[i].Width;
                    }
                }
                for (int i = 0; i < e.RowIndex; i++)
                {
                    if (dgv.Rows[i].Displayed)
                    {
                        Ypos += dgv.Rows[i].Height;
                    }
                }

                // selectedIndex is the row position within the clicked grid.
                // mnuContextOpenFolder_Click reads it against the same grid.
                selectedIndex = e.RowIndex;
                selectedGrid = dgv;
                // The cast assumes a grid filled by llenarGrilla. The ratification grid stores
                // Operacion objects, but its mouse-click handler does not call this routine.
                _rowindex = Convert.ToInt32(((F3101) dgv.Rows[e.RowIndex].Tag).Id);
                mnuContext.Show(Left + dgv.Left + Xpos + e.X, Top + dgv.Top + Ypos + e.Y);
               
             }
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            uploadF3101();
        }
        private void button2_Click_4(object sender, EventArgs e)
        {
                       
            
           int i = 0;

           TimeSpan t2;
           TimeSpan t1 = new TimeSpan(DateTime.Now.Ticks);
           for (int a=0; a<1000000; a++)
           {
               i += 10;
           }

           t2 = new TimeSpan(DateTime.Now.Ticks);
           MessageBox.Show(Convert.ToString(t2.Subtract(t1).TotalMilliseconds));
        }

        private void gvF3101Error_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void gvF3101_CellContentClick_1(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void button2_Click_5(object sender, EventArgs e)
        {
            uploadF3101();
        }

        #region tests con procedures en async y eventos. 
        private void button2_Click_6(object sender, EventArgs e)
        {
            doTimerUploadF3101Tick();
        }


        private void button2_Click_7(object sender, EventArgs e)
        {
            doTimerUploadF3101Tick();
        }


        private void button2_Click_8(object sender, EventArgs e)
        {
            doTimerUploadF3101Tick();
        }
#endregion
        #region Borrar operaciones 

        private void mnuClearConfig_Click(object sender, EventArgs e)
        {
        }

        private void button2_Click_9(object sender, EventArgs e)
        {
            doTimerUploadF3101Tick();
        }

        private void button3_Click_2(object sender, EventArgs e)
        {

            System.Data.Common.DbConnection conn = Base.getConexion();
            try
            {
                
                conn.Open();
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("Da->getF3101Pendientes() Error: " + (ex).ToString());
                MessageBox.Show(ex.ToString());



            }
            finally
            {
                if (conn.State == ConnectionState.Open) conn.Close();
            }
            
        }

        /// <summary>
        /// Deletes the right-clicked family's whole operation. OperacionDA.esBorrableOperacion must
        /// allow it, and the user gives a cause in frmIngresarCausa. Unless the dialog is
        /// cancelled, the cause is logged, then the families and after them the operation are
        /// deleted. Once the check passes, the grids refresh either way.
        /// </summary>
        private void mnuContextItemBorrar_Click(object sender, EventArgs e)
        {
            if (OperacionDA.esBorrableOperacion(_rowindex))
            {
                string operacion = OperacionDA.getNroOperacionByIdFamilia(_rowindex);
                frmIngresarCausa icausa = new frmIngresarCausa();
                icausa.setFormParent(this, "Ingrese la causa por la cual eliminará la operacion: " + operacion);
                icausa.ShowDialog();
                if (!cancelIngresarCausa) {
                    OperacionDA.updateLogError(_rowindex, 20,Causa);
                    OperacionDA.borrarFamilias(_rowindex);
                    OperacionDA.borrarOperacion(_rowindex);
                }

                llenarGrillas();
            }
            else
            {
                MessageBox.Show("No se puede eliminar porque alguna de las familias estan procesadas. Contacetese con el administrador del sistema.",
                    "Eliminando operacion");
            }

        }

        private void mnuContext_Opening(object sender, CancelEventArgs e)
        {

        }
        #endregion 

        /// <summary>
        /// Reprocessing needs both checks to pass: the operation must be reprocessable and
        /// hasFamiliaEn7 must find a family. The families are then reprocessed and the listing is
        /// reset for the same Id.
        /// </summary>
        private void mnuContexItemReprocesar_Click(object sender, EventArgs e)
        {
           
            string operacion = OperacionDA.getNroOperacionByIdFamilia(_rowindex);
            if (OperacionDA.esReProcesableOperacion(_rowindex))
            {
                if (OperacionDA.hasFamiliaEn7(_rowindex))
                {
                    OperacionDA.reprocesarFamilias(_rowindex);
                    OperacionDA.resetListado(_rowindex);

                }
                else
                {
                    MessageBox.Show("No hay familias en estado con errores para reprocesar."
                                                        , "Reprocesando Operación");
                }

            }
            else
            {
                MessageBox.Show("No se puede reprocesar la operacion.","Reprocesando Operación");
            }
            llenarGrillas();
          
        }

        /// <summary>
        /// The right-clicks on the pending, error, inconsistency and finished grids all share
        /// CellMouseClick, so _rowindex refers to whichever grid was right-clicked last.
        /// </summary>
        private void gvF3101Pendientes_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            CellMouseClick(e,(DataGridView) sender);
        }

        

        private void gvF3101Error_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            CellMouseClick(e,(DataGridView) sender);
        }

        private void mnuContexItemCerrar_Click(object sender, EventArgs e)
        {
        }

        private void gvF3101Inconsistencias_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            CellMouseClick(e, (DataGridView)sender);
        }

        /// <summary>
        /// Reads the grid from sender, so it works for whichever grid raised the event.
        /// </summary>
        private void gvF3101Inconsistencias_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            showMsgEstado(((F3101)((DataGridView)sender).Rows[e.RowIndex].Tag).Id);
        }

        private static  void RunExecutable(string executable, string arguments)
        {
           
          try
            {
                
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                startInfo.UseShellExecute = true;
                startInfo.FileName = executable;
                startInfo.Arguments = arguments;
                
                Process process = Process.Start(startInfo);
                process.WaitForExit();
            }
            finally
            {
                
            }
        }

        private void btnPruebaUploadHtml_Click(object sender, EventArgs e)
        {
            StreamReader sr = new StreamReader("C:\\works\\Uploader V 9.3\\NUnitTests\\FileTest\\Upload - Error - Pdf con Cuit erroneo.html");
            String contenido = sr.ReadToEnd();
            sr.Close();

            SetiResponse response = SetiParser.parseUploadF3101(contenido);

            DA.InsertError(response.Code, response.Message,64);
        }

        private void btnLlenarGrilla_Click(object sender, EventArgs e)
        {
            llenarGrillas();
        }

        /// <summary>
        /// Asks for a cause before checking anything, so the dialog appears even when the operation
        /// turns out not to be reprocessable. When it is not cancelled, esReProcesableInconsistente
        /// and hasFamiliaEn2 gate the log entry and the reset. A cancel only refreshes the grids.
        /// </summary>
        private void mnuContexItemInconsitenteRepro_Click(object sender, EventArgs e)
        {
            string operacion = OperacionDA.getNroOperacionByIdFamilia(_rowindex);
            frmIngresarCausa icausa = new frmIngresarCausa();
            icausa.setFormParent(this, "Ingrese la causa por la cual eliminará la operacion: " + operacion);
            icausa.ShowDialog();
            if (!cancelIngresarCausa) {
                if (OperacionDA.esReProcesableInconsistente(_rowindex))
                {
                    if (OperacionDA.hasFamiliaEn2(_rowindex))
                    {
                        OperacionDA.updateLogError(_rowindex, 30, Causa);
                        OperacionDA.reprocesarFamiliasEn2(_rowindex);
                        OperacionDA.resetListado(_rowindex);
                    }
                    else
                    {
                        MessageBox.Show("No hay familias en estado con errores para reprocesar."
                            , "Reprocesando Operación");
                    }

                }
                else
                {
                    MessageBox.Show("No se puede reprocesar la operacion.", "Reprocesando Operación");
                }
                
            }
            llenarGrillas();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            llenarGrillaConImagen();
        }

        private void mnuBkupDataBase_Click(object sender, EventArgs e)
        {
            if (Configuracion.WorkSqlServer)
            {
                DA.bkupSql();
                MessageBox.Show("Se realizo con exito la copia de seguridad de la base de datos");

              
            }
        }

        /// <summary>
        /// Marks one family as uploaded by hand. OperacionDA.esCerrableFamilia must allow it, and
        /// two OK confirmations are needed before Set15CuandoEstaEn8, resetListado and
        /// updateOperacionOkById run. Cancel at either box changes nothing, and the grids refresh
        /// in every case.
        /// </summary>
        private void mnuContextSetTicket_Click(object sender, EventArgs e)
        {
            string operacion = OperacionDA.getNroOperacionByIdFamilia(_rowindex);
            string _Familia = OperacionDA.getFamiliaDescById(_rowindex);
            
            if (OperacionDA.esCerrableFamilia(_rowindex) )
            {
                
                DialogResult data = MessageBox.Show("Esta por marcar como subida La familia ["+ _Familia +"]  de la operacion: "
                    + operacion + ".\nEsta Seguro?\nEn caso afirmativo presione [Aceptar] si no esta Seguro precione [Cancelar]."
                    , Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                switch (data)
                {
                    case DialogResult.OK:
                        DialogResult data2 = MessageBox.Show("Esta Realmente Seguro de marcar la familia [" + _Familia + "] de la operacion: "
                         + operacion + " como subida?\nEn caso afirmativo presione [Aceptar] si no esta Seguro precione [Cancelar]."
                         , Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        if (data2 == DialogResult.OK)
                        {
                          OperacionDA.Set15CuandoEstaEn8(_rowindex);
                           OperacionDA.resetListado(_rowindex);
                            DA.updateOperacionOkById(OperacionDA.getIdOperacionByIdFamilia(_rowindex));
                        }
                        break;
                    case DialogResult.Cancel:
                        break;
                }
            }
            else
            {
                MessageBox.Show("No se puede cerrar la familia ["+_Familia+"] seleccionada de la operación: " + operacion + ". \nVerfique el estado en que se encuentra y vuelva a intentar.", 
                    "Cerrando Familia."); 
            }
            llenarGrillas();
        }

        private void mnuRecargarGrilla_Click(object sender, EventArgs e)
        {
            llenarGrillas();
        }

        /// <summary>
        /// Shows the same view as a double-click, using the Id stored by the last right-click.
        /// </summary>
        private void mnuContextVerDetalle_Click(object sender, EventArgs e)
        {
            if (_rowindex < 0) return;
            showMsgEstado(_rowindex);
        }

        private void gvF3101PendienteRatificacion_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        private void btnRatificarSeleccionadas_Click(object sender, EventArgs e)
        {
            doRatificar();
        }

        /// <summary>
        /// Acts only when at least one row has its Ratificar or No Ratificar box checked. The grid
        /// is then rebuilt, so the boxes again show each Operacion's Estado.
        /// </summary>
        private void doRatificar()
        {
            if (haySeleccionadasParaRatificar())
            {
                checkLoginRatificacion();
                llenarGrillaPendienteRatificacion();
            }
            else
            {
                MessageBox.Show("No selecciono ninguna operación a ratificar", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }

        }

        /// <summary>
        /// Scans columns 2 and 3 of every row; the casts rely on llenarGrillaRetificarOperaciones
        /// having stored bool values there. An empty grid returns false, which doRatificar reports
        /// as nothing selected.
        /// </summary>
        private bool haySeleccionadasParaRatificar()
        {
            for (int i = 0 ; i < gvF3101PendienteRatificacion.Rows.Count;i++)
            {
                if ((bool) gvF3101PendienteRatificacion.Rows[i].Cells[2].Value ||
                    (bool)gvF3101PendienteRatificacion.Rows[i].Cells[3].Value)
                {
                    return true;
                }
            }
            return false;
        }


        private void gvF3101PendienteRatificacion_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// A check-box cell keeps its new state in edit mode until the edit is committed. Ending
        /// the edit on mouse-up makes Cells[2] and Cells[3] hold the clicked value before the
        /// ratify button reads them.
        /// </summary>
        private void gvF3101PendienteRatificacion_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 2 || e.ColumnIndex == 3)
            {
                if (e.RowIndex > -1)
                {
                    gvF3101PendienteRatificacion.EndEdit();
                }
            }
        }
        #region Selecting

        private void gvF3101PendienteRatificacion_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

        }

        /// <summary>
        /// Refills a grid as a tab is about to show. Index 0 reloads gvF3101 with the current
        /// search, 1 reloads gvF3101Error and 2 reloads gvF3101Pendientes; the other indices
        /// refresh nothing.
        /// </summary>
        private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            switch (e.TabPageIndex)
            { 
                case 0:
                    llenarGrillaConImagen();
                    break;
                case 1:
                    llenarGrillaConError();
                    break;
                case 2:
                    llenarGrillaConPendientes();
                    break;
                case 3:
                    break;
                case 4:
                    break;
                case 5:
                    break;
            }
        }

        #endregion

        private void btnPruebaLoginHtml_Click(object sender, EventArgs e)
        {
            StreamReader sr = new StreamReader("C:\\works\\Privenex.SetiUploader\\FileTest\\errorPass.html");
            String contenido = sr.ReadToEnd();
            sr.Close();

            SetiResponse response = SetiParser.parseNewLoginHtml(contenido);
        }

        private void tabPageTodas_Click(object sender, EventArgs e)
        {

        }

        private void gvF3101_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                Rectangle cellRect = gvF3101.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                toolTip.Show("This is my ToolTip text", this,
                    gvF3101.Location.X + cellRect.X + cellRect.Size.Width, gvF3101.Location.Y + cellRect.Y + cellRect.Size.Height, 5000);
            }
            else if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                toolTip.Hide(this);
                gvF3101.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = " Hello from column: " + e.ColumnIndex.ToString();
            }
        }

        /// <summary>
        /// Shows the row's Estado description when the mouse enters a new cell in column 0 of
        /// gvF3101. Moves within the same cell do nothing, because the stored indices still match.
        /// </summary>
        private void gvF3101_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {   
            if (e.ColumnIndex != cellColumnIndex || e.RowIndex != cellRowIndex)
            {
                if (e.ColumnIndex == 0 && e.RowIndex >= 0)
                {
                    toolTip.Hide(gvF3101);
                    cellColumnIndex = e.ColumnIndex;
                    cellRowIndex = e.RowIndex;
                    if (cellColumnIndex >= 0 && cellRowIndex >= 0)
                    {
                        Point p = this.PointToClient(Control.MousePosition);
                        // CellMouseClick acts only when the right button is held, so during an
                        // ordinary move this call does nothing.
                        CellMouseClick(e, gvF3101);
                    
                        string estado =  DA.getDescripcionEstado(((F3101) ((DataGridView) sender).Rows[e.RowIndex].Tag).Estado) ;
                        toolTip.Show(estado, gvF3101, p);
                        
                        toolTip.ToolTipTitle = "Estado Operacion: " + ((F3101)((DataGridView) sender).Rows[e.RowIndex].Tag).NroOperacion;


                    }
                }
            }
        }

        private void gvF3101_MouseLeave(object sender, EventArgs e)
        {
        }

        private void toolTip_Popup(object sender, PopupEventArgs e)
        {

        }

        /// <summary>
        /// Paints an AliceBlue box with a Chocolate border, with the title and text in red. The
        /// Draw event is raised only when OwnerDraw is true, and frmMain_Load sets it to false.
        /// </summary>
        private void toolTip_Draw(object sender, DrawToolTipEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.AliceBlue, e.Bounds);
            e.Graphics.DrawRectangle(Pens.Chocolate, new Rectangle(0,0,e.Bounds.Width-1 , e.Bounds.Height-1));
            e.Graphics.DrawString(toolTip.ToolTipTitle + e.ToolTipText, e.Font, Brushes.Red, e.Bounds);
        }

        /// <summary>
        /// Hides the Estado tooltip whenever the pointer leaves any cell of gvF3101.
        /// </summary>
        private void gvF3101_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            toolTip.Hide(gvF3101);
        }

        /// <summary>
        /// Copies the family's root folder to the clipboard after collapsing doubled backslashes:
        /// C:\\data\\F3101 becomes C:\data\F3101. The path is copied even when the folder is
        /// missing, and that case also shows a message. The _rowindex guard also covers
        /// selectedGrid, which is null until the first right-click.
        /// </summary>
        private void mnuContextOpenFolder_Click(object sender, EventArgs e)
        {
            if (_rowindex < 0) return;
            string rutaFisica="";
            rutaFisica = ((F3101)selectedGrid.Rows[selectedIndex].Tag).Raiz.
                            Replace(@"\\", @"\");
            if (Directory.Exists(rutaFisica))
            {
                Clipboard.SetDataObject(rutaFisica);
            }
            else
            {
                Clipboard.SetDataObject(rutaFisica);
                MessageBox.Show("No se encuentra la carpeta: " + rutaFisica, "Privenex Seti", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
        }

        private void btnCompletasSearch_Click(object sender, EventArgs e)
        {
            llenarGrillaFinalizadas();
        }

        private void gvF3101Completas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            showMsgEstado(Convert.ToInt32(((F3101)((DataGridView)sender).Rows[e.RowIndex].Tag).Id));
        }   
     
        /// <summary>
        /// Closes a whole operation by hand behind frmIngresarPassword. When the entered key
        /// matches, esCerrableOperacion is checked with the operation Id parsed as an integer. Two
        /// OK confirmations then lead to set15Operacion, resetListado and updateOperacionOkById.
        /// Other keys go to the error branch, and the grids refresh in every case.
        /// </summary>
        private void cerrarOperacionCompletaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string operacion = OperacionDA.getNroOperacionByIdFamilia(_rowindex);
            string _IdOperacion = OperacionDA.getIdOperacionByIdFamilia(_rowindex);
            string _Familia =  OperacionDA.getFamiliaDescById(_rowindex);
            
            frmIngresarPassword ifmIngresarPassword = new frmIngresarPassword();
            
            ifmIngresarPassword.ShowDialog();
                
            if(ifmIngresarPassword.clave == "<ADMIN_PASSWORD>")
            {
                // Convert.ToInt32 throws FormatException if getIdOperacionByIdFamilia returned
                // text that is not a number.
                if (OperacionDA.esCerrableOperacion(Convert.ToInt32(_IdOperacion)))
                {
                    
                    
                    DialogResult data = MessageBox.Show("Antes de continuar verifique si puede visualizar la operación:[" + operacion +
                                                        "] en el VISUALIZADOR DE IMAGENES NIVEL 4. \n En caso afirmativo presione [Aceptar], si no esta seguro presione [Cancelar]."
                        , Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button1);
                    switch (data)
                    {
                        case DialogResult.OK:
                            DialogResult data2 =
                                MessageBox.Show("Realmente esta Seguro que desea marcar como subida a SETI ADUANA la Operacion :" +
                                                operacion +
                                                "\n Ya Verificó en el Visualización de imágenes Nivel 4 la Operacion:[" +
                                                operacion +
                                                "] .\nEn caso afirmativo presione [Aceptar], si no esta seguro presione [Cancelar]."
                                    , Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Hand,
                                    MessageBoxDefaultButton.Button1);
                            if (data2 == DialogResult.OK)
                            {
                                OperacionDA.set15Operacion(_IdOperacion);
                                OperacionDA.resetListado(_rowindex);
                                DA.updateOperacionOkById(OperacionDA.getIdOperacionByIdFamilia(_rowindex));
                            }
                            break;
                        case DialogResult.Cancel:
                            break;
                    }
                }
                else
                {
                    MessageBox.Show("No se puede cerrar la operación: [" + operacion +
                                    "]. \nVerfique el estado en que se encuentra y vuelva a intentar.",
                        "Marcando como subida la operación: [" + operacion + "].", MessageBoxButtons.OK,
                        MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                if (ifmIngresarPassword.clave != "")
                {
                    MessageBox.Show("La clave es inconrrecta.", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Hand,
                        MessageBoxDefaultButton.Button1);
                }
            }
            llenarGrillas();
        }

        /// <summary>
        /// Reopens an operation behind the same key check. If esCerrableOperacion allows it, two
        /// confirmations lead to resetFamilia; if not, one confirmation is enough. Both paths then
        /// run resetListado and updateOperacionOkById for the family in _rowindex.
        /// </summary>
        private void abrirFamiliaToolStripMenuItem_Click(object sender, EventArgs e)
        {
           

            string operacion = OperacionDA.getNroOperacionByIdFamilia(_rowindex);
            string _IdOperacion = OperacionDA.getIdOperacionByIdFamilia(_rowindex);
            string _Familia = OperacionDA.getFamiliaDescById(_rowindex);

            frmIngresarPassword ifmIngresarPassword = new frmIngresarPassword();
            ifmIngresarPassword.ShowDialog();

            if(ifmIngresarPassword.clave == "<ADMIN_PASSWORD>")
            {
                if (OperacionDA.esCerrableOperacion(Convert.ToInt32(_IdOperacion)))
                {
                    DialogResult data = MessageBox.Show("Esta por marcar como pendiente a la operacion :[" + operacion +
                                                        "]\nEn caso afirmativo presione [Aceptar], si no esta seguro presione [Cancelar].", Application.ProductName,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    switch (data)
                    {
                        case DialogResult.OK:
                            DialogResult data2 = MessageBox.Show("Esta realmente seguro de marcar como pendiente a la operacion :[" + operacion +
                                "]\nEn caso afirmativo presione [Aceptar], si no esta seguro presione [Cancelar].", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        
                        if (data2 == DialogResult.OK)
                        {
                            OperacionDA.resetFamilia(_rowindex);
                            OperacionDA.resetListado(_rowindex);
                            DA.updateOperacionOkById(OperacionDA.getIdOperacionByIdFamilia(_rowindex));
                        }
                        break;
                    case DialogResult.Cancel:
                        break;
                    }
                }
                else
                {
                    DialogResult data = MessageBox.Show("Todas la Familias estan cerradas, Desea abrir la operacion: " + operacion +
                        "\nEn caso afirmativo presione Aceptar.", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    switch (data)
                    {
                    case DialogResult.OK:
                        OperacionDA.resetFamilia(_rowindex);
                        OperacionDA.resetListado(_rowindex);
                        DA.updateOperacionOkById(OperacionDA.getIdOperacionByIdFamilia(_rowindex));
                        break;
                    case DialogResult.Cancel:
                        break;
                    }
                }
            }
            else
            {
                if (ifmIngresarPassword.clave != "")
                {
                    MessageBox.Show("La clave es inconrrecta.");
                }
            }

            llenarGrillas();
        }

        private void gvF3101Completas_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            
            CellMouseClick(e, (DataGridView)sender);
        }

        private void statusMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        #region Windows Form Designer generated code

        private IContainer components = null;
        private NotifyIcon notifyIcon1;
        /// <summary>
        /// Keep-alive timer. Its interval is set in loadApp, it is enabled after a successful
        /// login, and it is paused around each nop check and each upload run.
        /// </summary>
        private Timer timerSendNop;
        private ContextMenuStrip mnuAdmin;
        private ToolStripMenuItem mnuAdminSalir;
        private ToolStripMenuItem mnuAdminLogin;
        private ToolStripMenuItem mnuAdminStop;
        private ToolStripMenuItem mnuAdminUpload;
        private ToolStripMenuItem mnuAdminOpen;
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// The order in which pages are added to this control fixes the indices used by
        /// tabControl_Selecting and by the TabPages[3] removal in loadApp.
        /// </summary>
        private TabControl Tab;
        private TabPage tabPageTodas;
        private TabPage tabPagePendientes;
        private TabPage tabPageErrores;
        private DataGridView gvF3101;
        private DataGridView gvF3101Pendientes;
        private DataGridView gvF3101Error;
        /// <summary>
        /// Context menu shared by the F3101 grids; CellMouseClick shows it, and its handlers act on
        /// _rowindex.
        /// </summary>
        private ContextMenuStrip mnuContext;
        private ToolStripMenuItem mnuContextItemBorrar;
        private ToolStripMenuItem mnuContexItemCerrar;
        private ToolStripMenuItem mnuClearConfig;
        private ToolStripMenuItem mnuContexItemReprocesar;
        private TabPage tabPageInconsistentes;
        private DataGridView gvF3101Inconsistencias;
        private Button btnPruebaLoginHtml;
        private Button btnPruebaUploadHtml;
        private Button btnLlenarGrilla;
        private ToolStripMenuItem mnuContexItemInconsitenteRepro;
        private StatusStrip statusMain;
        private ToolStripStatusLabel toolStripStatusProcesando;
        private ToolStripStatusLabel toolStripStatusOperacion;
        private ToolStripStatusLabel toolStripStatusFamilia;
        private TextBox txtSearch;
        private Button btnSearch;
        private Label lblFiltrarOperacion;
        private RadioButton optContenga;
        private RadioButton optTermine;
        private RadioButton optEmpieze;
        private RadioButton optExacta;
        private ToolStripStatusLabel toolStripStatusBBDD;
        private ToolStripStatusLabel toolStripBBDD;
        private ToolStripMenuItem mnuBkupDataBase;
        private ToolStripMenuItem mnuContextSetTicket;
        private ToolStripMenuItem mnuAdminRecargarGrilla;
        private ToolStripMenuItem mnuContextVerDetalle;
        private TabPage tabRatificar;
        private TabPage tabRatificadas;
        private Button btnRatificarSeleccionadas;
        private DataGridView gvF3101PendienteRatificacion;
        private DataGridView gvF3101Ratificadas;
        private TabPage tabNoRatificadas;
        private DataGridView gvF3101NoRatificadas;
        private ToolTip toolTip;
        private ToolStripMenuItem mnuContextOpenFolder;
        private TabPage tabCompletas;
        private RadioButton optCompletaExacta;
        private RadioButton optCompletaContenga;
        private RadioButton optCompletaTermine;
        private RadioButton optCompletaEmpieze;
        private Label lblFiltrarOperacionCompletas;
        private TextBox txtFinalizadoSearch;
        private Button btnCompletasSearch;
        private DataGridView gvF3101Completas;
        private ToolStripMenuItem cerrarOperacionCompletaToolStripMenuItem;
        private ToolStripMenuItem abrirFamiliaToolStripMenuItem;

        /// <summary>
        /// Disposes the components container, which owns the tray icon, the keep-alive timer, both
        /// context menus and the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, adds the tab pages to Tab in the order Todas, Pendientes,
        /// Errores, Inconsistentes, Ratificar, Ratificadas, NoRatificadas, Completas, and wires
        /// events to the handlers above. Both Contenga radio buttons start checked, so searches
        /// default to the contains mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMain));
            this.notifyIcon1 = new NotifyIcon(this.components);
            this.timerSendNop = new Timer(this.components);
            this.mnuAdmin = new ContextMenuStrip(this.components);
            this.mnuAdminOpen = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.mnuAdminSalir = new ToolStripMenuItem();
            this.mnuAdminLogin = new ToolStripMenuItem();
            this.mnuAdminStop = new ToolStripMenuItem();
            this.mnuAdminUpload = new ToolStripMenuItem();
            this.mnuClearConfig = new ToolStripMenuItem();
            this.mnuBkupDataBase = new ToolStripMenuItem();
            this.mnuAdminRecargarGrilla = new ToolStripMenuItem();
            this.Tab = new TabControl();
            this.tabPageTodas = new TabPage();
            this.optExacta = new RadioButton();
            this.optContenga = new RadioButton();
            this.optTermine = new RadioButton();
            this.optEmpieze = new RadioButton();
            this.lblFiltrarOperacion = new Label();
            this.txtSearch = new TextBox();
            this.btnSearch = new Button();
            this.btnPruebaLoginHtml = new Button();
            this.btnPruebaUploadHtml = new Button();
            this.btnLlenarGrilla = new Button();
            this.gvF3101 = new DataGridView();
            this.tabPagePendientes = new TabPage();
            this.gvF3101Pendientes = new DataGridView();
            this.tabPageErrores = new TabPage();
            this.gvF3101Error = new DataGridView();
            this.tabPageInconsistentes = new TabPage();
            this.gvF3101Inconsistencias = new DataGridView();
            this.tabRatificar = new TabPage();
            this.gvF3101PendienteRatificacion = new DataGridView();
            this.btnRatificarSeleccionadas = new Button();
            this.tabRatificadas = new TabPage();
            this.gvF3101Ratificadas = new DataGridView();
            this.tabNoRatificadas = new TabPage();
            this.gvF3101NoRatificadas = new DataGridView();
            this.tabCompletas = new TabPage();
            this.optCompletaExacta = new RadioButton();
            this.optCompletaContenga = new RadioButton();
            this.optCompletaTermine = new RadioButton();
            this.optCompletaEmpieze = new RadioButton();
            this.lblFiltrarOperacionCompletas = new Label();
            this.txtFinalizadoSearch = new TextBox();
            this.btnCompletasSearch = new Button();
            this.gvF3101Completas = new DataGridView();
            this.mnuContext = new ContextMenuStrip(this.components);
            this.mnuContextItemBorrar = new ToolStripMenuItem();
            this.mnuContexItemCerrar = new ToolStripMenuItem();
            this.mnuContexItemReprocesar = new ToolStripMenuItem();
            this.mnuContexItemInconsitenteRepro = new ToolStripMenuItem();
            this.mnuContextSetTicket = new ToolStripMenuItem();
            this.mnuContextVerDetalle = new ToolStripMenuItem();
            this.mnuContextOpenFolder = new ToolStripMenuItem();
            this.cerrarOperacionCompletaToolStripMenuItem = new ToolStripMenuItem();
            this.abrirFamiliaToolStripMenuItem = new ToolStripMenuItem();
            this.statusMain = new StatusStrip();
            this.toolStripStatusProcesando = new ToolStripStatusLabel();
            this.toolStripStatusOperacion = new ToolStripStatusLabel();
            this.toolStripStatusFamilia = new ToolStripStatusLabel();
            this.toolStripStatusBBDD = new ToolStripStatusLabel();
            this.toolStripBBDD = new ToolStripStatusLabel();
            this.toolTip = new ToolTip(this.components);
            this.mnuAdmin.SuspendLayout();
            this.Tab.SuspendLayout();
            this.tabPageTodas.SuspendLayout();
            ((ISupportInitialize)(this.gvF3101)).BeginInit();
            this.tabPagePendientes.SuspendLayout();
            ((ISupportInitialize)(this.gvF3101Pendientes)).BeginInit();
            this.tabPageErrores.SuspendLayout();
            ((ISupportInitialize)(this.gvF3101Error)).BeginInit();
            this.tabPageInconsistentes.SuspendLayout();
            ((ISupportInitialize)(this.gvF3101Inconsistencias)).BeginInit();
            this.tabRatificar.SuspendLayout();
            ((ISupportInitialize)(this.gvF3101PendienteRatificacion)).BeginInit();
            this.tabRatificadas.SuspendLayout();
            ((ISupportInitialize)(this.gvF3101Ratificadas)).BeginInit();
            this.tabNoRatificadas.SuspendLayout();
            ((ISupportInitialize)(this.gvF3101NoRatificadas)).BeginInit();
            this.tabCompletas.SuspendLayout();
            ((ISupportInitialize)(this.gvF3101Completas)).BeginInit();
            this.mnuContext.SuspendLayout();
            this.statusMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = ToolTipIcon.Info;
            this.notifyIcon1.Icon = ((Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // timerSendNop
            // 
            this.timerSendNop.Tick += new EventHandler(this.timerSendNop_Tick);
            // 
            // mnuAdmin
            // 
            this.mnuAdmin.Items.AddRange(new ToolStripItem[] {
            this.mnuAdminOpen,
            this.toolStripSeparator1,
            this.mnuAdminSalir,
            this.mnuAdminLogin,
            this.mnuAdminStop,
            this.mnuAdminUpload,
            this.mnuClearConfig,
            this.mnuBkupDataBase,
            this.mnuAdminRecargarGrilla});
            this.mnuAdmin.Name = "mnuAdmin";
            this.mnuAdmin.Size = new Size(200, 186);
            this.mnuAdmin.Opening += new CancelEventHandler(this.mnuAdmin_Opening);
            // 
            // mnuAdminOpen
            // 
            this.mnuAdminOpen.Name = "mnuAdminOpen";
            this.mnuAdminOpen.Size = new Size(199, 22);
            this.mnuAdminOpen.Text = "&Abrir";
            this.mnuAdminOpen.Click += new EventHandler(this.mnuAdminOpen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(196, 6);
            // 
            // mnuAdminSalir
            // 
            this.mnuAdminSalir.Name = "mnuAdminSalir";
            this.mnuAdminSalir.Size = new Size(199, 22);
            this.mnuAdminSalir.Text = "&Salir";
            this.mnuAdminSalir.Click += new EventHandler(this.mnuAdminSalir_Click);
            // 
            // mnuAdminLogin
            // 
            this.mnuAdminLogin.Name = "mnuAdminLogin";
            this.mnuAdminLogin.Size = new Size(199, 22);
            this.mnuAdminLogin.Text = "Login";
            this.mnuAdminLogin.Click += new EventHandler(this.mnuAdminLogin_Click);
            // 
            // mnuAdminStop
            // 
            this.mnuAdminStop.Name = "mnuAdminStop";
            this.mnuAdminStop.Size = new Size(199, 22);
            this.mnuAdminStop.Text = "Stop";
            this.mnuAdminStop.Click += new EventHandler(this.mnuAdminStop_Click);
            // 
            // mnuAdminUpload
            // 
            this.mnuAdminUpload.Name = "mnuAdminUpload";
            this.mnuAdminUpload.Size = new Size(199, 22);
            this.mnuAdminUpload.Text = "Subir pdfs F3101";
            this.mnuAdminUpload.Click += new EventHandler(this.mnuAdminUpload_Click);
            // 
            // mnuClearConfig
            // 
            this.mnuClearConfig.Name = "mnuClearConfig";
            this.mnuClearConfig.Size = new Size(199, 22);
            this.mnuClearConfig.Text = "Recargar Configuracion";
            this.mnuClearConfig.Visible = false;
            this.mnuClearConfig.Click += new EventHandler(this.mnuClearConfig_Click);
            // 
            // mnuBkupDataBase
            // 
            this.mnuBkupDataBase.Enabled = false;
            this.mnuBkupDataBase.Name = "mnuBkupDataBase";
            this.mnuBkupDataBase.Size = new Size(199, 22);
            this.mnuBkupDataBase.Text = "Copia de seguridad";
            this.mnuBkupDataBase.Visible = false;
            this.mnuBkupDataBase.Click += new EventHandler(this.mnuBkupDataBase_Click);
            // 
            // mnuAdminRecargarGrilla
            // 
            this.mnuAdminRecargarGrilla.Name = "mnuAdminRecargarGrilla";
            this.mnuAdminRecargarGrilla.Size = new Size(199, 22);
            this.mnuAdminRecargarGrilla.Text = "Actualizar Grillas";
            this.mnuAdminRecargarGrilla.Click += new EventHandler(this.mnuRecargarGrilla_Click);
            // 
            // Tab
            // 
            this.Tab.Controls.Add(this.tabPageTodas);
            this.Tab.Controls.Add(this.tabPagePendientes);
            this.Tab.Controls.Add(this.tabPageErrores);
            this.Tab.Controls.Add(this.tabPageInconsistentes);
            this.Tab.Controls.Add(this.tabRatificar);
            this.Tab.Controls.Add(this.tabRatificadas);
            this.Tab.Controls.Add(this.tabNoRatificadas);
            this.Tab.Controls.Add(this.tabCompletas);
            this.Tab.Location = new Point(0, 1);
            this.Tab.Name = "Tab";
            this.Tab.SelectedIndex = 0;
            this.Tab.Size = new Size(1037, 378);
            this.Tab.TabIndex = 3;
            this.Tab.Selecting += new TabControlCancelEventHandler(this.tabControl_Selecting);
            // 
            // tabPageTodas
            // 
            this.tabPageTodas.Controls.Add(this.optExacta);
            this.tabPageTodas.Controls.Add(this.optContenga);
            this.tabPageTodas.Controls.Add(this.optTermine);
            this.tabPageTodas.Controls.Add(this.optEmpieze);
            this.tabPageTodas.Controls.Add(this.btnPruebaLoginHtml);
            this.tabPageTodas.Controls.Add(this.lblFiltrarOperacion);
            this.tabPageTodas.Controls.Add(this.txtSearch);
            this.tabPageTodas.Controls.Add(this.btnSearch);
            this.tabPageTodas.Controls.Add(this.btnPruebaUploadHtml);
            this.tabPageTodas.Controls.Add(this.btnLlenarGrilla);
            this.tabPageTodas.Controls.Add(this.gvF3101);
            this.tabPageTodas.Location = new Point(4, 22);
            this.tabPageTodas.Name = "tabPageTodas";
            this.tabPageTodas.Padding = new Padding(3);
            this.tabPageTodas.Size = new Size(1029, 352);
            this.tabPageTodas.TabIndex = 0;
            this.tabPageTodas.Text = "Todas las Oficializaciones";
            this.tabPageTodas.UseVisualStyleBackColor = true;
            this.tabPageTodas.Click += new EventHandler(this.tabPageTodas_Click);
            // 
            // optExacta
            // 
            this.optExacta.AutoSize = true;
            this.optExacta.Location = new Point(384, 46);
            this.optExacta.Name = "optExacta";
            this.optExacta.Size = new Size(58, 17);
            this.optExacta.TabIndex = 21;
            this.optExacta.TabStop = true;
            this.optExacta.Text = "Exacta";
            this.optExacta.UseVisualStyleBackColor = true;
            // 
            // optContenga
            // 
            this.optContenga.AutoSize = true;
            this.optContenga.Checked = true;
            this.optContenga.Location = new Point(289, 46);
            this.optContenga.Name = "optContenga";
            this.optContenga.Size = new Size(71, 17);
            this.optContenga.TabIndex = 20;
            this.optContenga.TabStop = true;
            this.optContenga.Text = "Contenga";
            this.optContenga.UseVisualStyleBackColor = true;
            // 
            // optTermine
            // 
            this.optTermine.AutoSize = true;
            this.optTermine.Location = new Point(183, 46);
            this.optTermine.Name = "optTermine";
            this.optTermine.Size = new Size(81, 17);
            this.optTermine.TabIndex = 19;
            this.optTermine.TabStop = true;
            this.optTermine.Text = "Termine por";
            this.optTermine.UseVisualStyleBackColor = true;
            // 
            // optEmpieze
            // 
            this.optEmpieze.AutoSize = true;
            this.optEmpieze.Location = new Point(78, 46);
            this.optEmpieze.Name = "optEmpieze";
            this.optEmpieze.Size = new Size(83, 17);
            this.optEmpieze.TabIndex = 18;
            this.optEmpieze.TabStop = true;
            this.optEmpieze.Text = "Empieze por";
            this.optEmpieze.UseVisualStyleBackColor = true;
            // 
            // lblFiltrarOperacion
            // 
            this.lblFiltrarOperacion.AutoSize = true;
            this.lblFiltrarOperacion.Location = new Point(36, 23);
            this.lblFiltrarOperacion.Name = "lblFiltrarOperacion";
            this.lblFiltrarOperacion.Size = new Size(105, 13);
            this.lblFiltrarOperacion.TabIndex = 17;
            this.lblFiltrarOperacion.Text = "Filtrar por Operación:";
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new Point(147, 20);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new Size(183, 20);
            this.txtSearch.TabIndex = 16;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new Point(336, 18);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(106, 23);
            this.btnSearch.TabIndex = 15;
            this.btnSearch.Text = "Buscar";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // btnPruebaLoginHtml
            // 
            this.btnPruebaLoginHtml.Location = new Point(363, 192);
            this.btnPruebaLoginHtml.Name = "btnPruebaLoginHtml";
            this.btnPruebaLoginHtml.Size = new Size(174, 32);
            this.btnPruebaLoginHtml.TabIndex = 13;
            this.btnPruebaLoginHtml.Text = "button1";
            this.btnPruebaLoginHtml.UseVisualStyleBackColor = true;
            this.btnPruebaLoginHtml.Click += new EventHandler(this.btnPruebaLoginHtml_Click);
            // 
            // btnPruebaUploadHtml
            // 
            this.btnPruebaUploadHtml.Location = new Point(367, 130);
            this.btnPruebaUploadHtml.Name = "btnPruebaUploadHtml";
            this.btnPruebaUploadHtml.Size = new Size(170, 56);
            this.btnPruebaUploadHtml.TabIndex = 14;
            this.btnPruebaUploadHtml.Text = "Test Conexion";
            this.btnPruebaUploadHtml.UseVisualStyleBackColor = true;
            this.btnPruebaUploadHtml.Visible = false;
            this.btnPruebaUploadHtml.Click += new EventHandler(this.btnPruebaUploadHtml_Click);
            // 
            // btnLlenarGrilla
            // 
            this.btnLlenarGrilla.Location = new Point(384, 92);
            this.btnLlenarGrilla.Name = "btnLlenarGrilla";
            this.btnLlenarGrilla.Size = new Size(134, 32);
            this.btnLlenarGrilla.TabIndex = 12;
            this.btnLlenarGrilla.Text = "Llenar Grilla";
            this.btnLlenarGrilla.UseVisualStyleBackColor = true;
            this.btnLlenarGrilla.Visible = false;
            this.btnLlenarGrilla.Click += new EventHandler(this.btnLlenarGrilla_Click);
            // 
            // gvF3101
            // 
            this.gvF3101.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvF3101.Location = new Point(14, 81);
            this.gvF3101.Name = "gvF3101";
            this.gvF3101.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvF3101.Size = new Size(988, 251);
            this.gvF3101.TabIndex = 3;
            this.gvF3101.CellContentClick += new DataGridViewCellEventHandler(this.gvF3101_CellContentClick_1);
            this.gvF3101.CellDoubleClick += new DataGridViewCellEventHandler(this.gvF3101_CellDoubleClick_1);
            this.gvF3101.CellMouseClick += new DataGridViewCellMouseEventHandler(this.gvF3101_CellMouseClick);
            this.gvF3101.CellMouseLeave += new DataGridViewCellEventHandler(this.gvF3101_CellMouseLeave);
            this.gvF3101.CellMouseMove += new DataGridViewCellMouseEventHandler(this.gvF3101_CellMouseMove);
            this.gvF3101.CellToolTipTextNeeded += new DataGridViewCellToolTipTextNeededEventHandler(this.gvF3101_CellToolTipTextNeeded);
            this.gvF3101.MouseLeave += new EventHandler(this.gvF3101_MouseLeave);
            // 
            // tabPagePendientes
            // 
            this.tabPagePendientes.Controls.Add(this.gvF3101Pendientes);
            this.tabPagePendientes.Location = new Point(4, 22);
            this.tabPagePendientes.Name = "tabPagePendientes";
            this.tabPagePendientes.Padding = new Padding(3);
            this.tabPagePendientes.Size = new Size(1029, 352);
            this.tabPagePendientes.TabIndex = 1;
            this.tabPagePendientes.Text = "Oficializaciones Pendientes";
            this.tabPagePendientes.UseVisualStyleBackColor = true;
            // 
            // gvF3101Pendientes
            // 
            this.gvF3101Pendientes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvF3101Pendientes.Location = new Point(131, 56);
            this.gvF3101Pendientes.Name = "gvF3101Pendientes";
            this.gvF3101Pendientes.Size = new Size(383, 184);
            this.gvF3101Pendientes.TabIndex = 0;
            this.gvF3101Pendientes.CellDoubleClick += new DataGridViewCellEventHandler(this.gvF3101Pendientes_CellDoubleClick);
            this.gvF3101Pendientes.CellMouseClick += new DataGridViewCellMouseEventHandler(this.gvF3101Pendientes_CellMouseClick);
            // 
            // tabPageErrores
            // 
            this.tabPageErrores.Controls.Add(this.gvF3101Error);
            this.tabPageErrores.Location = new Point(4, 22);
            this.tabPageErrores.Name = "tabPageErrores";
            this.tabPageErrores.Size = new Size(1029, 352);
            this.tabPageErrores.TabIndex = 2;
            this.tabPageErrores.Text = "Oficializaciones con Errores";
            this.tabPageErrores.UseVisualStyleBackColor = true;
            // 
            // gvF3101Error
            // 
            this.gvF3101Error.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvF3101Error.Location = new Point(36, 33);
            this.gvF3101Error.Name = "gvF3101Error";
            this.gvF3101Error.Size = new Size(463, 211);
            this.gvF3101Error.TabIndex = 0;
            this.gvF3101Error.CellContentClick += new DataGridViewCellEventHandler(this.gvF3101Error_CellContentClick);
            this.gvF3101Error.CellDoubleClick += new DataGridViewCellEventHandler(this.gvF3101Error_CellDoubleClick);
            this.gvF3101Error.CellMouseClick += new DataGridViewCellMouseEventHandler(this.gvF3101Error_CellMouseClick);
            // 
            // tabPageInconsistentes
            // 
            this.tabPageInconsistentes.Controls.Add(this.gvF3101Inconsistencias);
            this.tabPageInconsistentes.Location = new Point(4, 22);
            this.tabPageInconsistentes.Name = "tabPageInconsistentes";
            this.tabPageInconsistentes.Padding = new Padding(3);
            this.tabPageInconsistentes.Size = new Size(1029, 352);
            this.tabPageInconsistentes.TabIndex = 3;
            this.tabPageInconsistentes.Text = "Inconsistencias";
            this.tabPageInconsistentes.UseVisualStyleBackColor = true;
            // 
            // gvF3101Inconsistencias
            // 
            this.gvF3101Inconsistencias.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvF3101Inconsistencias.Location = new Point(24, 21);
            this.gvF3101Inconsistencias.Name = "gvF3101Inconsistencias";
            this.gvF3101Inconsistencias.Size = new Size(316, 195);
            this.gvF3101Inconsistencias.TabIndex = 4;
            this.gvF3101Inconsistencias.CellDoubleClick += new DataGridViewCellEventHandler(this.gvF3101Inconsistencias_CellDoubleClick);
            this.gvF3101Inconsistencias.CellMouseClick += new DataGridViewCellMouseEventHandler(this.gvF3101Inconsistencias_CellMouseClick);
            // 
            // tabRatificar
            // 
            this.tabRatificar.Controls.Add(this.gvF3101PendienteRatificacion);
            this.tabRatificar.Controls.Add(this.btnRatificarSeleccionadas);
            this.tabRatificar.Location = new Point(4, 22);
            this.tabRatificar.Name = "tabRatificar";
            this.tabRatificar.Padding = new Padding(3);
            this.tabRatificar.Size = new Size(1029, 352);
            this.tabRatificar.TabIndex = 4;
            this.tabRatificar.Text = "Pendiente Ratificacion";
            this.tabRatificar.UseVisualStyleBackColor = true;
            // 
            // gvF3101PendienteRatificacion
            // 
            this.gvF3101PendienteRatificacion.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvF3101PendienteRatificacion.Location = new Point(6, 6);
            this.gvF3101PendienteRatificacion.Name = "gvF3101PendienteRatificacion";
            this.gvF3101PendienteRatificacion.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvF3101PendienteRatificacion.Size = new Size(779, 88);
            this.gvF3101PendienteRatificacion.TabIndex = 1;
            this.gvF3101PendienteRatificacion.CellMouseClick += new DataGridViewCellMouseEventHandler(this.gvF3101PendienteRatificacion_CellMouseClick);
            this.gvF3101PendienteRatificacion.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.gvF3101PendienteRatificacion_CellMouseDoubleClick);
            this.gvF3101PendienteRatificacion.CellMouseUp += new DataGridViewCellMouseEventHandler(this.gvF3101PendienteRatificacion_CellMouseUp);
            this.gvF3101PendienteRatificacion.CellValueChanged += new DataGridViewCellEventHandler(this.gvF3101PendienteRatificacion_CellValueChanged);
            // 
            // btnRatificarSeleccionadas
            // 
            this.btnRatificarSeleccionadas.Location = new Point(567, 314);
            this.btnRatificarSeleccionadas.Name = "btnRatificarSeleccionadas";
            this.btnRatificarSeleccionadas.Size = new Size(150, 32);
            this.btnRatificarSeleccionadas.TabIndex = 0;
            this.btnRatificarSeleccionadas.Text = "Ratificar Seleccionadas";
            this.btnRatificarSeleccionadas.UseVisualStyleBackColor = true;
            this.btnRatificarSeleccionadas.Click += new EventHandler(this.btnRatificarSeleccionadas_Click);
            // 
            // tabRatificadas
            // 
            this.tabRatificadas.Controls.Add(this.gvF3101Ratificadas);
            this.tabRatificadas.Location = new Point(4, 22);
            this.tabRatificadas.Name = "tabRatificadas";
            this.tabRatificadas.Padding = new Padding(3);
            this.tabRatificadas.Size = new Size(1029, 352);
            this.tabRatificadas.TabIndex = 5;
            this.tabRatificadas.Text = "Operaciones Ratificadas";
            this.tabRatificadas.UseVisualStyleBackColor = true;
            // 
            // gvF3101Ratificadas
            // 
            this.gvF3101Ratificadas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvF3101Ratificadas.Location = new Point(116, 109);
            this.gvF3101Ratificadas.Name = "gvF3101Ratificadas";
            this.gvF3101Ratificadas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvF3101Ratificadas.Size = new Size(354, 124);
            this.gvF3101Ratificadas.TabIndex = 0;
            // 
            // tabNoRatificadas
            // 
            this.tabNoRatificadas.Controls.Add(this.gvF3101NoRatificadas);
            this.tabNoRatificadas.Location = new Point(4, 22);
            this.tabNoRatificadas.Name = "tabNoRatificadas";
            this.tabNoRatificadas.Size = new Size(1029, 352);
            this.tabNoRatificadas.TabIndex = 6;
            this.tabNoRatificadas.Text = "Operaciones No Ratificadas";
            this.tabNoRatificadas.UseVisualStyleBackColor = true;
            // 
            // gvF3101NoRatificadas
            // 
            this.gvF3101NoRatificadas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvF3101NoRatificadas.Location = new Point(62, 63);
            this.gvF3101NoRatificadas.Name = "gvF3101NoRatificadas";
            this.gvF3101NoRatificadas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvF3101NoRatificadas.Size = new Size(354, 124);
            this.gvF3101NoRatificadas.TabIndex = 1;
            // 
            // tabCompletas
            // 
            this.tabCompletas.Controls.Add(this.optCompletaExacta);
            this.tabCompletas.Controls.Add(this.optCompletaContenga);
            this.tabCompletas.Controls.Add(this.optCompletaTermine);
            this.tabCompletas.Controls.Add(this.optCompletaEmpieze);
            this.tabCompletas.Controls.Add(this.lblFiltrarOperacionCompletas);
            this.tabCompletas.Controls.Add(this.txtFinalizadoSearch);
            this.tabCompletas.Controls.Add(this.btnCompletasSearch);
            this.tabCompletas.Controls.Add(this.gvF3101Completas);
            this.tabCompletas.Location = new Point(4, 22);
            this.tabCompletas.Name = "tabCompletas";
            this.tabCompletas.Padding = new Padding(3);
            this.tabCompletas.Size = new Size(1029, 352);
            this.tabCompletas.TabIndex = 7;
            this.tabCompletas.Text = "Todas la Finalizadas";
            this.tabCompletas.UseVisualStyleBackColor = true;
            // 
            // optCompletaExacta
            // 
            this.optCompletaExacta.AutoSize = true;
            this.optCompletaExacta.Location = new Point(369, 48);
            this.optCompletaExacta.Name = "optCompletaExacta";
            this.optCompletaExacta.Size = new Size(58, 17);
            this.optCompletaExacta.TabIndex = 32;
            this.optCompletaExacta.TabStop = true;
            this.optCompletaExacta.Text = "Exacta";
            this.optCompletaExacta.UseVisualStyleBackColor = true;
            // 
            // optCompletaContenga
            // 
            this.optCompletaContenga.AutoSize = true;
            this.optCompletaContenga.Checked = true;
            this.optCompletaContenga.Location = new Point(274, 48);
            this.optCompletaContenga.Name = "optCompletaContenga";
            this.optCompletaContenga.Size = new Size(71, 17);
            this.optCompletaContenga.TabIndex = 31;
            this.optCompletaContenga.TabStop = true;
            this.optCompletaContenga.Text = "Contenga";
            this.optCompletaContenga.UseVisualStyleBackColor = true;
            // 
            // optCompletaTermine
            // 
            this.optCompletaTermine.AutoSize = true;
            this.optCompletaTermine.Location = new Point(168, 48);
            this.optCompletaTermine.Name = "optCompletaTermine";
            this.optCompletaTermine.Size = new Size(81, 17);
            this.optCompletaTermine.TabIndex = 30;
            this.optCompletaTermine.TabStop = true;
            this.optCompletaTermine.Text = "Termine por";
            this.optCompletaTermine.UseVisualStyleBackColor = true;
            // 
            // optCompletaEmpieze
            // 
            this.optCompletaEmpieze.AutoSize = true;
            this.optCompletaEmpieze.Location = new Point(63, 48);
            this.optCompletaEmpieze.Name = "optCompletaEmpieze";
            this.optCompletaEmpieze.Size = new Size(83, 17);
            this.optCompletaEmpieze.TabIndex = 29;
            this.optCompletaEmpieze.TabStop = true;
            this.optCompletaEmpieze.Text = "Empieze por";
            this.optCompletaEmpieze.UseVisualStyleBackColor = true;
            // 
            // lblFiltrarOperacionCompletas
            // 
            this.lblFiltrarOperacionCompletas.AutoSize = true;
            this.lblFiltrarOperacionCompletas.Location = new Point(21, 25);
            this.lblFiltrarOperacionCompletas.Name = "lblFiltrarOperacionCompletas";
            this.lblFiltrarOperacionCompletas.Size = new Size(105, 13);
            this.lblFiltrarOperacionCompletas.TabIndex = 28;
            this.lblFiltrarOperacionCompletas.Text = "Filtrar por Operación:";
            // 
            // txtFinalizadoSearch
            // 
            this.txtFinalizadoSearch.Location = new Point(132, 22);
            this.txtFinalizadoSearch.Name = "txtFinalizadoSearch";
            this.txtFinalizadoSearch.Size = new Size(183, 20);
            this.txtFinalizadoSearch.TabIndex = 27;
            // 
            // btnCompletasSearch
            // 
            this.btnCompletasSearch.Location = new Point(321, 20);
            this.btnCompletasSearch.Name = "btnCompletasSearch";
            this.btnCompletasSearch.Size = new Size(106, 23);
            this.btnCompletasSearch.TabIndex = 26;
            this.btnCompletasSearch.Text = "Buscar";
            this.btnCompletasSearch.UseVisualStyleBackColor = true;
            this.btnCompletasSearch.Click += new EventHandler(this.btnCompletasSearch_Click);
            // 
            // gvF3101Completas
            // 
            this.gvF3101Completas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvF3101Completas.Location = new Point(23, 79);
            this.gvF3101Completas.Name = "gvF3101Completas";
            this.gvF3101Completas.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gvF3101Completas.Size = new Size(978, 251);
            this.gvF3101Completas.TabIndex = 22;
            this.gvF3101Completas.CellDoubleClick += new DataGridViewCellEventHandler(this.gvF3101Completas_CellDoubleClick);
            this.gvF3101Completas.CellMouseClick += new DataGridViewCellMouseEventHandler(this.gvF3101Completas_CellMouseClick);
            // 
            // mnuContext
            // 
            this.mnuContext.Items.AddRange(new ToolStripItem[] {
            this.mnuContextItemBorrar,
            this.mnuContexItemCerrar,
            this.mnuContexItemReprocesar,
            this.mnuContexItemInconsitenteRepro,
            this.mnuContextSetTicket,
            this.mnuContextVerDetalle,
            this.mnuContextOpenFolder,
            this.cerrarOperacionCompletaToolStripMenuItem,
            this.abrirFamiliaToolStripMenuItem});
            this.mnuContext.Name = "mnuContext";
            this.mnuContext.Size = new Size(236, 202);
            this.mnuContext.Opening += new CancelEventHandler(this.mnuContext_Opening);
            // 
            // mnuContextItemBorrar
            // 
            this.mnuContextItemBorrar.Name = "mnuContextItemBorrar";
            this.mnuContextItemBorrar.Size = new Size(235, 22);
            this.mnuContextItemBorrar.Text = "Borrar Operacion";
            this.mnuContextItemBorrar.Click += new EventHandler(this.mnuContextItemBorrar_Click);
            // 
            // mnuContexItemCerrar
            // 
            this.mnuContexItemCerrar.Name = "mnuContexItemCerrar";
            this.mnuContexItemCerrar.Size = new Size(235, 22);
            this.mnuContexItemCerrar.Text = "Cerrar Manualmente";
            this.mnuContexItemCerrar.Visible = false;
            this.mnuContexItemCerrar.Click += new EventHandler(this.mnuContexItemCerrar_Click);
            // 
            // mnuContexItemReprocesar
            // 
            this.mnuContexItemReprocesar.Name = "mnuContexItemReprocesar";
            this.mnuContexItemReprocesar.Size = new Size(235, 22);
            this.mnuContexItemReprocesar.Text = "Reprocesar Operacion";
            this.mnuContexItemReprocesar.Click += new EventHandler(this.mnuContexItemReprocesar_Click);
            // 
            // mnuContexItemInconsitenteRepro
            // 
            this.mnuContexItemInconsitenteRepro.Name = "mnuContexItemInconsitenteRepro";
            this.mnuContexItemInconsitenteRepro.Size = new Size(235, 22);
            this.mnuContexItemInconsitenteRepro.Text = "Reprocesar Inconsistentes";
            this.mnuContexItemInconsitenteRepro.Click += new EventHandler(this.mnuContexItemInconsitenteRepro_Click);
            // 
            // mnuContextSetTicket
            // 
            this.mnuContextSetTicket.Name = "mnuContextSetTicket";
            this.mnuContextSetTicket.Size = new Size(235, 22);
            this.mnuContextSetTicket.Text = "Cerrar Familia";
            this.mnuContextSetTicket.Click += new EventHandler(this.mnuContextSetTicket_Click);
            // 
            // mnuContextVerDetalle
            // 
            this.mnuContextVerDetalle.Name = "mnuContextVerDetalle";
            this.mnuContextVerDetalle.Size = new Size(235, 22);
            this.mnuContextVerDetalle.Text = "Ver Detalle Familia";
            this.mnuContextVerDetalle.Click += new EventHandler(this.mnuContextVerDetalle_Click);
            // 
            // mnuContextOpenFolder
            // 
            this.mnuContextOpenFolder.Name = "mnuContextOpenFolder";
            this.mnuContextOpenFolder.Size = new Size(235, 22);
            this.mnuContextOpenFolder.Text = "Copiar Rutal a la carpeta F3101";
            this.mnuContextOpenFolder.Click += new EventHandler(this.mnuContextOpenFolder_Click);
            // 
            // cerrarOperacionCompletaToolStripMenuItem
            // 
            this.cerrarOperacionCompletaToolStripMenuItem.Name = "cerrarOperacionCompletaToolStripMenuItem";
            this.cerrarOperacionCompletaToolStripMenuItem.Size = new Size(235, 22);
            this.cerrarOperacionCompletaToolStripMenuItem.Text = "Cerrar Operacion Completa";
            this.cerrarOperacionCompletaToolStripMenuItem.Click += new EventHandler(this.cerrarOperacionCompletaToolStripMenuItem_Click);
            // 
            // abrirFamiliaToolStripMenuItem
            // 
            this.abrirFamiliaToolStripMenuItem.Name = "abrirFamiliaToolStripMenuItem";
            this.abrirFamiliaToolStripMenuItem.Size = new Size(235, 22);
            this.abrirFamiliaToolStripMenuItem.Text = "Abrir Operacion";
            this.abrirFamiliaToolStripMenuItem.Click += new EventHandler(this.abrirFamiliaToolStripMenuItem_Click);
            // 
            // statusMain
            // 
            this.statusMain.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusProcesando,
            this.toolStripStatusOperacion,
            this.toolStripStatusFamilia,
            this.toolStripStatusBBDD,
            this.toolStripBBDD});
            this.statusMain.Location = new Point(0, 402);
            this.statusMain.Name = "statusMain";
            this.statusMain.Size = new Size(1300, 22);
            this.statusMain.TabIndex = 7;
            this.statusMain.Text = "statusStrip1";
            this.statusMain.ItemClicked += new ToolStripItemClickedEventHandler(this.statusMain_ItemClicked);
            // 
            // toolStripStatusProcesando
            // 
            this.toolStripStatusProcesando.Name = "toolStripStatusProcesando";
            this.toolStripStatusProcesando.Size = new Size(72, 17);
            this.toolStripStatusProcesando.Text = "Procesando:";
            // 
            // toolStripStatusOperacion
            // 
            this.toolStripStatusOperacion.Name = "toolStripStatusOperacion";
            this.toolStripStatusOperacion.Size = new Size(17, 17);
            this.toolStripStatusOperacion.Text = "--";
            // 
            // toolStripStatusFamilia
            // 
            this.toolStripStatusFamilia.Name = "toolStripStatusFamilia";
            this.toolStripStatusFamilia.Size = new Size(17, 17);
            this.toolStripStatusFamilia.Text = "--";
            // 
            // toolStripStatusBBDD
            // 
            this.toolStripStatusBBDD.Name = "toolStripStatusBBDD";
            this.toolStripStatusBBDD.Padding = new Padding(300, 0, 0, 0);
            this.toolStripStatusBBDD.RightToLeft = RightToLeft.No;
            this.toolStripStatusBBDD.Size = new Size(418, 17);
            this.toolStripStatusBBDD.Text = "toolStripStatusLabel2";
            this.toolStripStatusBBDD.TextAlign = ContentAlignment.MiddleRight;
            // 
            // toolStripBBDD
            // 
            this.toolStripBBDD.Name = "toolStripBBDD";
            this.toolStripBBDD.Size = new Size(118, 17);
            this.toolStripBBDD.Text = "toolStripStatusLabel2";
            // 
            // toolTip
            // 
            this.toolTip.Draw += new DrawToolTipEventHandler(this.toolTip_Draw);
            this.toolTip.Popup += new PopupEventHandler(this.toolTip_Popup);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1300, 424);
            this.Controls.Add(this.statusMain);
            this.Controls.Add(this.Tab);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Privenex Seti";
            this.Load += new EventHandler(this.frmMain_Load);
            this.Resize += new EventHandler(this.frmMain_Resize);
            this.mnuAdmin.ResumeLayout(false);
            this.Tab.ResumeLayout(false);
            this.tabPageTodas.ResumeLayout(false);
            this.tabPageTodas.PerformLayout();
            ((ISupportInitialize)(this.gvF3101)).EndInit();
            this.tabPagePendientes.ResumeLayout(false);
            ((ISupportInitialize)(this.gvF3101Pendientes)).EndInit();
            this.tabPageErrores.ResumeLayout(false);
            ((ISupportInitialize)(this.gvF3101Error)).EndInit();
            this.tabPageInconsistentes.ResumeLayout(false);
            ((ISupportInitialize)(this.gvF3101Inconsistencias)).EndInit();
            this.tabRatificar.ResumeLayout(false);
            ((ISupportInitialize)(this.gvF3101PendienteRatificacion)).EndInit();
            this.tabRatificadas.ResumeLayout(false);
            ((ISupportInitialize)(this.gvF3101Ratificadas)).EndInit();
            this.tabNoRatificadas.ResumeLayout(false);
            ((ISupportInitialize)(this.gvF3101NoRatificadas)).EndInit();
            this.tabCompletas.ResumeLayout(false);
            this.tabCompletas.PerformLayout();
            ((ISupportInitialize)(this.gvF3101Completas)).EndInit();
            this.mnuContext.ResumeLayout(false);
            this.statusMain.ResumeLayout(false);
            this.statusMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

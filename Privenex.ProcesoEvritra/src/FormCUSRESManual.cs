/*
 * Lets a user pair the articles of one caratula with the declared item and subitem rows of a
 * despacho, then builds and uploads the CUSRES2 and CUSRES3 files for that pairing. The
 * constructor adds two editable number columns, and Load fetches the caratula and binds its
 * article list to the left grid. Dragging a subitem row onto an article writes its item and
 * subitem numbers into that ArticuloLN object. The generate button checks that every subitem row
 * is matched, then exports and uploads both files on a pool thread. The caratula and despacho
 * fields carry the state shared by these handlers, and the despacho can be replaced through the
 * select button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Privenex.LibreriaProcesoEvritra;
using Privenex.Util.Log;
using Privenex.ControlesPersonalisados;
using System.IO;

namespace Privenex.ProcesoEvritra
{
    public class FormCUSRESManual : Form
    {
        /// <summary>
        /// Key of the caratula. It is set at the end of the constructor and read by Load to fetch
        /// the caratula.
        /// </summary>
        string interno;
        /// <summary>
        /// May be null or blank when the form opens. The generate handler refuses to run in that
        /// case, and btnSeleccionarDespacho_Click replaces the value.
        /// </summary>
        string despacho;
       /// <summary>
       /// Null until Load runs. The generate, select and drop handlers all dereference it, so they
       /// depend on Load having completed first.
       /// </summary>
       CaratulaLN caratula;

        private Label lblCaratula;
        protected DataGridView gridArticulos;
        private DataGridViewTextBoxColumn ColNroArticulo;
        private DataGridViewTextBoxColumn ColDescripcion;
        private DataGridViewTextBoxColumn ColCantidad;
        private DataGridViewTextBoxColumn ColUnitario;
        private DataGridViewTextBoxColumn ColTotal;
        private DataGridViewTextBoxColumn ColNCM;
        private Label lblDespacho;
        protected DataGridView gridSubitems;
        private Button btnGenerarCUSRES;
        private Button btnCerrar;
        private CustomSplitContainer customSplitContainer1;
        private Label labelFechaLiberacion;
        private DateTimePicker pickerFechaLiberacion;
        private Button btnSeleccionarDespacho;
        private DataGridViewTextBoxColumn ColNroItem;
        private DataGridViewTextBoxColumn ColNroSubitem;
        private DataGridViewTextBoxColumn ColCantidadDeclarada;
        private DataGridViewTextBoxColumn ColPrecioUnitario;
        private DataGridViewTextBoxColumn ColPrecioTotal;
        private DataGridViewTextBoxColumn ColPosicionArancelaria;
        private DataGridViewTextBoxColumn ColSufijos;

        private IContainer components = null;

        /// <summary>
        /// Each read returns the stored value and persists the next one, so two reads give two
        /// different numbers. It wraps after 9999: a stored 9999 is returned and the setting
        /// becomes 0, so values run 0..9999.
        /// </summary>
        private int contador
        {
            get
            {
                // The value is captured before the setting changes, so the caller gets the old
                // value. For example, a stored 41 returns 41 and leaves 42 saved.
                int cont = Properties.Settings.Default.Contador;

                if (cont < 9999)
                    Properties.Settings.Default.Contador++;
                else Properties.Settings.Default.Contador = 0;

                // Saving on every read puts the next value on disk before the caller uses this
                // one, so the sequence continues across restarts.
                Properties.Settings.Default.Save();
                return cont;
            }
        }

        /// <summary>
        /// Labels the caratula and despacho panes, then appends two editable number columns to the
        /// articles grid. The interno and despacho parameters are stored for Load and the click
        /// handlers.
        /// </summary>
        public FormCUSRESManual(string interno, string despacho)
        {
            InitializeComponent();

            // Appends to the title set in InitializeComponent rather than replacing it.
            Text += " - " + FormPrincipal.NombreAplicacion;
            lblCaratula.Text = "Caratula " + interno;
            lblDespacho.Text = "Despacho " + despacho;
            // With auto generation off, the grid shows only the designer columns and the two added
            // below. Otherwise binding would add a column for each public property of ArticuloLN.
            gridArticulos.AutoGenerateColumns = false;

            // The two editable columns bind to NroItemRensatix and NroSubitemRensatix, so an article can
            // also be assigned by typing. Item starts at 1 and subitem at 0, both capped at 9999.
            DataGridViewNumericUpDownColumn columnaItem = new DataGridViewNumericUpDownColumn();

            columnaItem.DefaultCellStyle.Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
            columnaItem.DefaultCellStyle.ForeColor = Color.Blue;
            columnaItem.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnaItem.DataPropertyName = "NroItemRensatix";

            // Whole numbers only. Plain decimal display and no separators keep the shown value in
            // the same form as the NroItem strings it is compared against.
            columnaItem.DecimalPlaces = 0;
            columnaItem.Minimum = 1;
            columnaItem.Maximum = 9999;
            columnaItem.Increment = 1;
            columnaItem.Hexadecimal = false;
            columnaItem.ThousandsSeparator = false;
            columnaItem.HeaderText = "Nro. Item";

            columnaItem.ReadOnly = false;

            DataGridViewNumericUpDownColumn columnaSubitem = new DataGridViewNumericUpDownColumn();

            columnaSubitem.DefaultCellStyle.Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
            columnaSubitem.DefaultCellStyle.ForeColor = Color.Blue;
            columnaSubitem.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnaSubitem.DataPropertyName = "NroSubitemRensatix";
            columnaSubitem.HeaderText = "Nro. Subitem";

            columnaSubitem.DecimalPlaces = 0;
            columnaSubitem.Minimum = 0;
            columnaSubitem.Maximum = 9999;
            columnaSubitem.Increment = 1;
            columnaSubitem.ThousandsSeparator = false;
            columnaSubitem.Hexadecimal = false;
            columnaSubitem.ReadOnly = false;

           
            // Added after InitializeComponent, so these columns appear to the right of the
            // designer columns.
            gridArticulos.Columns.Add( columnaItem );
            gridArticulos.Columns.Add( columnaSubitem );

            // Both values are used later, when Load and the click handlers run, not during
            // construction.
            this.interno = interno;
            this.despacho = despacho;
        }

        /// <summary>
        /// The articles grid binds directly to caratula.Articulos. Drag-and-drop edits change those
        /// objects, which the generate check and the exports then read.
        /// </summary>
        private void FormCUSRESManual_Load( object sender, EventArgs e )
        {
            // Fetched on Load rather than in the constructor. Every later handler works on this
            // single instance.
            caratula = AccesoDatos.BuscarCaratulaLN( interno );

            // The grid edits these ArticuloLN objects in place. Changes reach the database only
            // through ActualizarCaratulaLN, which is called when a despacho is selected.
            gridArticulos.DataSource = caratula.Articulos;

            // Without a despacho the subitems grid stays empty until one is chosen with
            // btnSeleccionarDespacho.
            if(!String.IsNullOrWhiteSpace( despacho ))
            gridSubitems.DataSource = AccesoDatos.BuscarSubitemsParaFormCUSRESManual( despacho );

        }

        /// <summary>
        /// Reads the SFTP connection data and the local output folder from application settings.
        /// Only reading the password is wrapped, and it is rethrown with a message asking the user
        /// to enter it again.
        /// </summary>
        void ObtenerPropiedadesArchivoConfiguracion(out string direccionFtp, out string nombreUsuario,out string password,out string rutaArchivosCUSRES, out string claveSftp)
        {
            // These are plain reads of application settings. Only the password read below has its
            // failure translated.
            direccionFtp = Properties.Settings.Default.direccionFtp;
            nombreUsuario = Properties.Settings.Default.nombreUsuario;
        
            rutaArchivosCUSRES = Properties.Settings.Default.rutaDeArchivoCUSRES;
            claveSftp = Properties.Settings.Default.claveSftp;

            try
            {
                password = Properties.Settings.Default.password;
            }
            catch (Exception ex)
            {
                // The original exception is kept as the inner exception. The caller runs inside
                // the outer try of the generate task, so this message goes to the Fatal log and
                // the error box, and no file is produced.
                throw new Exception( "Hubo un error al recuperar la contraseña del archivo de configuración. Por favor, ingresela nuevamente ", ex );
            }
        }

     
       
        /// <summary>
        /// Refuses to run without a despacho or while any subitem is unmatched. Otherwise it
        /// generates and uploads both files off the UI thread and reports one combined result.
        /// </summary>
        private async void btnGenerarCUSRES_Click( object sender, EventArgs e )
        {
            if( String.IsNullOrWhiteSpace( despacho ) )
            {
                MostrarMensajes.MostrarAdvertencia("Debe seleccionar un despacho","",this);
                return;
            }
            
            // Every declared subitem must match some article by item and subitem number before
            // anything is generated. Any unmatched row stops the whole run, and no counter value
            // is consumed.
            foreach (DataGridViewRow fila in gridSubitems.Rows)
            {
                // Each row is bound to a FilaVistaSubitems, the same object type the drag passes
                // along.
                FilaVistaSubitems filaVistaSubitem = (FilaVistaSubitems)fila.DataBoundItem;
                // The subitem numbers are strings in the view and are parsed here. A non-numeric
                // value throws before any file is produced.
                if(!caratula.Articulos.Any(a=> a.NroItemRensatix==int.Parse( filaVistaSubitem.NroItem)&& a.NroSubitemRensatix==int.Parse( filaVistaSubitem.NroSubitem)))
                {
                    MostrarMensajes.MostrarAdvertencia("Falta asignar el articulo que corresponde al subitem "+filaVistaSubitem.NroSubitem+" del item "+filaVistaSubitem.NroItem,"Falta asignar articulo",this);
                    return;
                }
            }

            // Created on the UI thread before the work starts, so the BeginInvoke inside the task
            // can show it there.
            var dialogo = new ProgressDialog();
            dialogo.SetIndeterminado(true);
            
            

            // The CUSRES2 and CUSRES3 exports each read contador once, so every click consumes two
            // counter values, even when an export or upload fails.
            await Task.Run( () =>
            {
                // The progress dialog is shown modally through BeginInvoke so the UI thread runs
                // it. The work continues on the pool thread without waiting for the dialog to
                // open.
                BeginInvoke( (Action)(()=> dialogo.ShowDialog()));
                try
                {
                    // Runs before contador is read. If this lookup fails, the outer catch handles
                    // it, and no counter value is used.
                    CARATULA_CARATULA ic04 = AccesoDatos.ObtenerIC04(despacho);
                    // The file names start empty and are filled through ref by the exports. They
                    // are used both for the upload and for the paths in the result message.
                    string direccionFTP, nombreUsuario,  cusres2 = "", cusres3 = "",rutaCarpetaCUSRES,claveSftp;
                    string passwordArchivoConfiguracion;
                    // A failure reading the settings here also lands in the outer catch, before
                    // either export.
                    this.ObtenerPropiedadesArchivoConfiguracion(out direccionFTP, out nombreUsuario, out passwordArchivoConfiguracion, out rutaCarpetaCUSRES, out claveSftp);
                    
                    // Both states start as OK and change only inside a catch.
                    EstadoCUSRES cusres2EnviadoExitosamente = EstadoCUSRES.OK; ;
                    EstadoCUSRES cusres3EnviadoExitosamente = EstadoCUSRES.OK;

                    // Each file has its own nested try blocks. A failure in CUSRES2 is recorded,
                    // and CUSRES3 is still generated and uploaded.
                    try
                    {
                        // The argument is evaluated before the call, so CUSRES2 takes the lower
                        // counter value. For example, a stored 41 gives 41 to CUSRES2 and 42 to
                        // CUSRES3. A stored 9999 gives 9999 and then 0.
                        XMLEvritra.ExportarCUSRES2InterinoManual( caratula, ic04, rutaCarpetaCUSRES, ref cusres2, contador);
                      
                        dialogo.SetIndeterminado(true);
                        dialogo.SetTexto("Subiendo archivo ftp");
                        // The inner catch separates an upload failure, where the file exists
                        // locally, from a generation failure in the outer catch, where nothing was
                        // saved.
                        try
                        {
                            // The first argument is the local file. The bare file name is passed
                            // as the second argument.
                            ClienteFTP.SubirArchivo(Path.Combine(rutaCarpetaCUSRES,cusres2), cusres2, direccionFTP, nombreUsuario,  passwordArchivoConfiguracion, claveSftp);
                        }
                        catch (Exception ex)
                        {
                            Logger.Error( "error al subir cusres2 a servidor ftp", ex );

                            cusres2EnviadoExitosamente = EstadoCUSRES.ErrorFTP;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Warning( "error al exportar cusres2", ex );
                        cusres2EnviadoExitosamente = EstadoCUSRES.ErrorArchivo;
                    }
                    
                    
                    dialogo.SetIndeterminado(true);
                    try
                    {
                        // The release date is taken from the picker when this export starts and is
                        // passed only to CUSRES3. CUSRES3 is attempted whatever happened to
                        // CUSRES2.
                        XMLEvritra.ExportarCUSRES3Manual(caratula, ic04, this.pickerFechaLiberacion.Value, rutaCarpetaCUSRES, ref cusres3, contador);
                        
                        dialogo.SetIndeterminado(true);
                        dialogo.SetTexto("Subiendo archivo ftp");
                        try
                        {
                            // Uses the same connection values as the CUSRES2 upload, read once at
                            // the start of the task.
                            ClienteFTP.SubirArchivo(Path.Combine(rutaCarpetaCUSRES,cusres3), cusres3, direccionFTP, nombreUsuario, passwordArchivoConfiguracion, claveSftp);
                        }
                        catch (Exception ex)
                        {
                            Logger.Error("error al subir cusres3 a servidor ftp", ex);
                            cusres3EnviadoExitosamente = EstadoCUSRES.ErrorFTP;

                        }
                    }
                    catch (Exception ex)
                    {

                        Logger.Warning("error al exportar cusres3", ex);
                        cusres3EnviadoExitosamente = EstadoCUSRES.ErrorArchivo;
                    }

                    // Chosen from the worst of the two outcomes. Both OK gives Information, and
                    // any ErrorFTP without an ErrorArchivo gives Exclamation.
                    MessageBoxIcon iconoMostrarResultados;

                    // A generation error outranks an upload error when picking the icon. For
                    // example, CUSRES2 ErrorFTP plus CUSRES3 ErrorArchivo shows the Error icon.
                    if (cusres2EnviadoExitosamente == EstadoCUSRES.ErrorArchivo || cusres3EnviadoExitosamente == EstadoCUSRES.ErrorArchivo)
                        iconoMostrarResultados = MessageBoxIcon.Error;
                    else if (cusres2EnviadoExitosamente == EstadoCUSRES.ErrorFTP || cusres3EnviadoExitosamente == EstadoCUSRES.ErrorFTP)
                        iconoMostrarResultados = MessageBoxIcon.Exclamation;
                    else iconoMostrarResultados = MessageBoxIcon.Information;

                    // The CUSRES2 part ends with a newline and the CUSRES3 part does not, so the
                    // box shows two lines, one per file.
                    string mensajeResultado = "";

                    switch (cusres2EnviadoExitosamente)
                    {
                        case EstadoCUSRES.OK:
                            mensajeResultado += "El CUSRES2 se generó correctamente" + Environment.NewLine;
                            break;
                        case EstadoCUSRES.ErrorFTP:
                            // cusres2 is filled by the export through ref, so the path shown here
                            // names the local copy that failed to upload.
                            mensajeResultado += "Hubo un error al subir el CUSRES2 mediante FTP, pero fue guardado en " +Path.Combine(rutaCarpetaCUSRES,cusres2)+ Environment.NewLine;
                            break;
                        case EstadoCUSRES.ErrorArchivo:
                            mensajeResultado += "Hubo un error al generar el CUSRES2 y no se pudo guardar" + Environment.NewLine;
                            break;
                    }
                    switch (cusres3EnviadoExitosamente)
                    {
                        case EstadoCUSRES.OK:
                            mensajeResultado += "El CUSRES3 se generó correctamente";
                            break;
                        case EstadoCUSRES.ErrorFTP:
                            mensajeResultado += "Hubo un error al subir el CUSRES3 mediante FTP, pero fue guardado en " + Path.Combine(rutaCarpetaCUSRES,cusres3);
                            break;
                        case EstadoCUSRES.ErrorArchivo:
                            mensajeResultado += "Hubo un error al generar el CUSRES3 y no se pudo guardar";
                            break;
                    }

                    // Shown from the pool thread with no owner window, so it is not parented to
                    // this form.
                    MessageBox.Show(mensajeResultado,"",MessageBoxButtons.OK,iconoMostrarResultados);

                }
                catch (Exception ex)
                {
                    // Reached for failures outside the per-file blocks, such as the IC04 lookup or
                    // reading the configuration. Neither result line is shown in that case.
                    Privenex.Util.Log.Logger.Fatal( "Error al generar cusres manualmente", ex );
                    MessageBox.Show( "Hubo un error al generar los CUSRES: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
                }
            } );
            // Runs back on the UI thread after the await, once both files have been attempted and
            // the result box has been dismissed.
            dialogo.Close();
        }

        /// <summary>
        /// Outcome of one file. ErrorArchivo means generation failed. ErrorFTP means the file was
        /// written but not uploaded.
        /// </summary>
        enum EstadoCUSRES
        {
            /// <summary>
            /// Set per file in the generate handler and used to pick both the icon and the message
            /// lines.
            /// </summary>
            OK , ErrorFTP , ErrorArchivo
        }

        /// <summary>
        /// Choosing a despacho also stores it on the caratula and saves it, so the link persists
        /// even if no CUSRES is generated.
        /// </summary>
        private void btnSeleccionarDespacho_Click( object sender, EventArgs e )
        {
            // Filled by FormSeleccionarOficializacion.Mostrar. It is used only when the dialog
            // returns OK.
            string nroOficializacion;

            // Cancelling leaves the despacho, the caratula and the subitems grid as they were.
            if(FormSeleccionarOficializacion.Mostrar( out nroOficializacion )==DialogResult.OK)
            {
                despacho = nroOficializacion;
                // Set on the caratula before saving, so the saved record carries the new despacho.
                caratula.NroOficializacion = nroOficializacion;
                
                AccesoDatos.ActualizarCaratulaLN( caratula );

                // Only the right grid is reloaded. Item and subitem numbers already written into
                // the articles stay as they are and are checked against the new subitems on
                // generate.
                this.gridSubitems.DataSource = AccesoDatos.BuscarSubitemsParaFormCUSRESManual( nroOficializacion );
            }
        }

        /// <summary>
        /// Starting the drag on MouseDown passes the bound FilaVistaSubitems object itself as the
        /// drag data. Clicks on headers or empty space (RowIndex -1) start no drag.
        /// </summary>
        private void gridSubitems_MouseDown( object sender, MouseEventArgs e )
        {
            // MouseEventArgs coordinates are already relative to the grid, so no conversion is
            // needed here, unlike in the drop handler.
            var hit = gridSubitems.HitTest(e.X, e.Y);
            if (hit.RowIndex > -1)
                gridSubitems.DoDragDrop((FilaVistaSubitems)gridSubitems.Rows[hit.RowIndex].DataBoundItem, DragDropEffects.Link | DragDropEffects.Scroll);
        }

        /// <summary>
        /// Only drags carrying a FilaVistaSubitems are accepted. Anything else keeps the default
        /// effect None, so no drop happens.
        /// </summary>
        private void gridArticulos_DragEnter( object sender, DragEventArgs e )
        {
            // Setting Link matches the Link effect offered by gridSubitems_MouseDown. Without that
            // match, the drop would not be allowed.
            if (e.Data.GetDataPresent(typeof(FilaVistaSubitems)))
            {
                e.Effect = DragDropEffects.Link;
            }
        }

        /// <summary>
        /// e.X and e.Y are in screen coordinates and must be converted to client coordinates before
        /// the hit test.
        /// </summary>
        private void gridArticulos_DragDrop( object sender, DragEventArgs e )
        {
                Point clientPoint = gridArticulos.PointToClient(new Point(e.X, e.Y));
                var hit = gridArticulos.HitTest(clientPoint.X, clientPoint.Y);

                // Drops on headers or below the last row are ignored.
                if (hit.RowIndex > -1)
                {
                    // Retrieved by type, the same way DragEnter tested for it.
                    FilaVistaSubitems filaArrastrada = (FilaVistaSubitems)e.Data.GetData(typeof(FilaVistaSubitems));
                    if (filaArrastrada != null)
                    {
                        // The drop overwrites the article's previous item and subitem assignment.
                        // Several articles may be given the same subitem, because nothing here
                        // prevents it.
                        ArticuloLN articulo = (ArticuloLN)gridArticulos.Rows[hit.RowIndex].DataBoundItem;
                        // Parsed the same way the generate check parses the subitem strings. An
                        // article assigned here therefore satisfies that check for this subitem.
                        articulo.NroItemRensatix = int.Parse(filaArrastrada.NroItem);
                        articulo.NroSubitemRensatix = int.Parse( filaArrastrada.NroSubitem );
                        // Refresh is needed because changing properties on the bound object does
                        // not by itself repaint the grid.
                        gridArticulos.Refresh();
                    }
                }
        }

        /// <summary>
        /// Releases the designer container when disposing, then lets the base Form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the layout, with the articles grid in the left panel and the subitems grid in the
        /// right. AllowDrop on gridArticulos lets its DragEnter and DragDrop handlers fire, and
        /// gridSubitems is read-only, so dragging is its only use. btnCerrar returns Cancel and is
        /// the CancelButton, so Esc closes the form. Load is wired here, so FormCUSRESManual_Load
        /// runs when the form is first shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnGenerarCUSRES = new Button();
            this.btnCerrar = new Button();
            this.labelFechaLiberacion = new Label();
            this.pickerFechaLiberacion = new DateTimePicker();
            this.btnSeleccionarDespacho = new Button();
            this.customSplitContainer1 = new CustomSplitContainer();
            this.gridArticulos = new DataGridView();
            this.ColNroArticulo = new DataGridViewTextBoxColumn();
            this.ColDescripcion = new DataGridViewTextBoxColumn();
            this.ColCantidad = new DataGridViewTextBoxColumn();
            this.ColUnitario = new DataGridViewTextBoxColumn();
            this.ColTotal = new DataGridViewTextBoxColumn();
            this.ColNCM = new DataGridViewTextBoxColumn();
            this.lblCaratula = new Label();
            this.gridSubitems = new DataGridView();
            this.ColNroItem = new DataGridViewTextBoxColumn();
            this.ColNroSubitem = new DataGridViewTextBoxColumn();
            this.ColCantidadDeclarada = new DataGridViewTextBoxColumn();
            this.ColPrecioUnitario = new DataGridViewTextBoxColumn();
            this.ColPrecioTotal = new DataGridViewTextBoxColumn();
            this.ColPosicionArancelaria = new DataGridViewTextBoxColumn();
            this.ColSufijos = new DataGridViewTextBoxColumn();
            this.lblDespacho = new Label();
            ((ISupportInitialize)(this.customSplitContainer1)).BeginInit();
            this.customSplitContainer1.Panel1.SuspendLayout();
            this.customSplitContainer1.Panel2.SuspendLayout();
            this.customSplitContainer1.SuspendLayout();
            ((ISupportInitialize)(this.gridArticulos)).BeginInit();
            ((ISupportInitialize)(this.gridSubitems)).BeginInit();
            this.SuspendLayout();
            // 
            // btnGenerarCUSRES
            // 
            this.btnGenerarCUSRES.Anchor = AnchorStyles.Bottom;
            this.btnGenerarCUSRES.Location = new Point(500, 366);
            this.btnGenerarCUSRES.Name = "btnGenerarCUSRES";
            this.btnGenerarCUSRES.Size = new Size(125, 23);
            this.btnGenerarCUSRES.TabIndex = 4;
            this.btnGenerarCUSRES.Text = "Generar CUSRES";
            this.btnGenerarCUSRES.UseVisualStyleBackColor = true;
            this.btnGenerarCUSRES.Click += new EventHandler(this.btnGenerarCUSRES_Click);
            // 
            // btnCerrar
            // 
            this.btnCerrar.Anchor = AnchorStyles.Bottom;
            this.btnCerrar.DialogResult = DialogResult.Cancel;
            this.btnCerrar.Location = new Point(324, 366);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new Size(125, 23);
            this.btnCerrar.TabIndex = 5;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.UseVisualStyleBackColor = true;
            // 
            // labelFechaLiberacion
            // 
            this.labelFechaLiberacion.AutoSize = true;
            this.labelFechaLiberacion.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelFechaLiberacion.Location = new Point(15, 9);
            this.labelFechaLiberacion.Name = "labelFechaLiberacion";
            this.labelFechaLiberacion.Size = new Size(127, 16);
            this.labelFechaLiberacion.TabIndex = 8;
            this.labelFechaLiberacion.Text = "Fecha de liberación";
            // 
            // pickerFechaLiberacion
            // 
            this.pickerFechaLiberacion.Format = DateTimePickerFormat.Short;
            this.pickerFechaLiberacion.Location = new Point(148, 8);
            this.pickerFechaLiberacion.Name = "pickerFechaLiberacion";
            this.pickerFechaLiberacion.Size = new Size(200, 20);
            this.pickerFechaLiberacion.TabIndex = 9;
            // 
            // btnSeleccionarDespacho
            // 
            this.btnSeleccionarDespacho.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSeleccionarDespacho.Location = new Point(783, 5);
            this.btnSeleccionarDespacho.Name = "btnSeleccionarDespacho";
            this.btnSeleccionarDespacho.Size = new Size(159, 23);
            this.btnSeleccionarDespacho.TabIndex = 10;
            this.btnSeleccionarDespacho.Text = "Seleccionar Despacho";
            this.btnSeleccionarDespacho.UseVisualStyleBackColor = true;
            this.btnSeleccionarDespacho.Click += new EventHandler(this.btnSeleccionarDespacho_Click);
            // 
            // customSplitContainer1
            // 
            this.customSplitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.customSplitContainer1.Location = new Point(18, 34);
            this.customSplitContainer1.Name = "customSplitContainer1";
            this.customSplitContainer1.Panel1.Controls.Add(this.gridArticulos);
            this.customSplitContainer1.Panel1.Controls.Add(this.lblCaratula);
            this.customSplitContainer1.Panel2.Controls.Add(this.gridSubitems);
            this.customSplitContainer1.Panel2.Controls.Add(this.lblDespacho);
            this.customSplitContainer1.Size = new Size(927, 326);
            this.customSplitContainer1.SplitterDistance = 457;
            this.customSplitContainer1.TabIndex = 7;
            // 
            // gridArticulos
            // 
            this.gridArticulos.AllowDrop = true;
            this.gridArticulos.AllowUserToAddRows = false;
            this.gridArticulos.AllowUserToDeleteRows = false;
            this.gridArticulos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridArticulos.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridArticulos.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.gridArticulos.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridArticulos.Columns.AddRange(new DataGridViewColumn[] {
            this.ColNroArticulo,
            this.ColDescripcion,
            this.ColCantidad,
            this.ColUnitario,
            this.ColTotal,
            this.ColNCM});
            this.gridArticulos.Location = new Point(0, 19);
            this.gridArticulos.Name = "gridArticulos";
            this.gridArticulos.RowHeadersVisible = false;
            this.gridArticulos.Size = new Size(454, 304);
            this.gridArticulos.TabIndex = 2;
            this.gridArticulos.DragDrop += new DragEventHandler(this.gridArticulos_DragDrop);
            this.gridArticulos.DragEnter += new DragEventHandler(this.gridArticulos_DragEnter);
            // 
            // ColNroArticulo
            // 
            this.ColNroArticulo.DataPropertyName = "ArticuloNro";
            this.ColNroArticulo.HeaderText = "Nro. Articulo";
            this.ColNroArticulo.Name = "ColNroArticulo";
            this.ColNroArticulo.ReadOnly = true;
            // 
            // ColDescripcion
            // 
            this.ColDescripcion.DataPropertyName = "Descripcion";
            this.ColDescripcion.HeaderText = "Descripción";
            this.ColDescripcion.Name = "ColDescripcion";
            this.ColDescripcion.ReadOnly = true;
            // 
            // ColCantidad
            // 
            this.ColCantidad.DataPropertyName = "Cantidad";
            this.ColCantidad.HeaderText = "Cantidad";
            this.ColCantidad.Name = "ColCantidad";
            this.ColCantidad.ReadOnly = true;
            // 
            // ColUnitario
            // 
            this.ColUnitario.DataPropertyName = "Unitario";
            this.ColUnitario.HeaderText = "Precio Unitario";
            this.ColUnitario.Name = "ColUnitario";
            this.ColUnitario.ReadOnly = true;
            // 
            // ColTotal
            // 
            this.ColTotal.DataPropertyName = "Total";
            this.ColTotal.HeaderText = "Precio Total";
            this.ColTotal.Name = "ColTotal";
            this.ColTotal.ReadOnly = true;
            // 
            // ColNCM
            // 
            this.ColNCM.DataPropertyName = "NCMActual";
            this.ColNCM.HeaderText = "Posicion Arancelaria";
            this.ColNCM.Name = "ColNCM";
            this.ColNCM.ReadOnly = true;
            // 
            // lblCaratula
            // 
            this.lblCaratula.AutoSize = true;
            this.lblCaratula.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCaratula.Location = new Point(3, 0);
            this.lblCaratula.Name = "lblCaratula";
            this.lblCaratula.Size = new Size(66, 16);
            this.lblCaratula.TabIndex = 1;
            this.lblCaratula.Text = "Caratula";
            // 
            // gridSubitems
            // 
            this.gridSubitems.AllowUserToAddRows = false;
            this.gridSubitems.AllowUserToDeleteRows = false;
            this.gridSubitems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridSubitems.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridSubitems.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.gridSubitems.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSubitems.Columns.AddRange(new DataGridViewColumn[] {
            this.ColNroItem,
            this.ColNroSubitem,
            this.ColCantidadDeclarada,
            this.ColPrecioUnitario,
            this.ColPrecioTotal,
            this.ColPosicionArancelaria,
            this.ColSufijos});
            this.gridSubitems.Location = new Point(3, 19);
            this.gridSubitems.Name = "gridSubitems";
            this.gridSubitems.ReadOnly = true;
            this.gridSubitems.RowHeadersVisible = false;
            this.gridSubitems.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridSubitems.Size = new Size(460, 304);
            this.gridSubitems.TabIndex = 4;
            this.gridSubitems.MouseDown += new MouseEventHandler(this.gridSubitems_MouseDown);
            // 
            // ColNroItem
            // 
            this.ColNroItem.DataPropertyName = "NroItem";
            this.ColNroItem.HeaderText = "Nro. Item";
            this.ColNroItem.Name = "ColNroItem";
            this.ColNroItem.ReadOnly = true;
            // 
            // ColNroSubitem
            // 
            this.ColNroSubitem.DataPropertyName = "NroSubitem";
            this.ColNroSubitem.HeaderText = "Nro. Subitem";
            this.ColNroSubitem.Name = "ColNroSubitem";
            this.ColNroSubitem.ReadOnly = true;
            // 
            // ColCantidadDeclarada
            // 
            this.ColCantidadDeclarada.DataPropertyName = "CantidadDeclarada";
            this.ColCantidadDeclarada.HeaderText = "Cantidad";
            this.ColCantidadDeclarada.Name = "ColCantidadDeclarada";
            this.ColCantidadDeclarada.ReadOnly = true;
            // 
            // ColPrecioUnitario
            // 
            this.ColPrecioUnitario.DataPropertyName = "PrecioUnitario";
            this.ColPrecioUnitario.HeaderText = "Precio Unitario";
            this.ColPrecioUnitario.Name = "ColPrecioUnitario";
            this.ColPrecioUnitario.ReadOnly = true;
            // 
            // ColPrecioTotal
            // 
            this.ColPrecioTotal.DataPropertyName = "PrecioTotal";
            this.ColPrecioTotal.HeaderText = "Precio Total";
            this.ColPrecioTotal.Name = "ColPrecioTotal";
            this.ColPrecioTotal.ReadOnly = true;
            // 
            // ColPosicionArancelaria
            // 
            this.ColPosicionArancelaria.DataPropertyName = "PosicionArancelaria";
            this.ColPosicionArancelaria.HeaderText = "Posicion Arancelaria";
            this.ColPosicionArancelaria.Name = "ColPosicionArancelaria";
            this.ColPosicionArancelaria.ReadOnly = true;
            // 
            // ColSufijos
            // 
            this.ColSufijos.DataPropertyName = "Sufijos";
            this.ColSufijos.HeaderText = "Sufijos";
            this.ColSufijos.Name = "ColSufijos";
            this.ColSufijos.ReadOnly = true;
            // 
            // lblDespacho
            // 
            this.lblDespacho.AutoSize = true;
            this.lblDespacho.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDespacho.Location = new Point(3, 0);
            this.lblDespacho.Name = "lblDespacho";
            this.lblDespacho.Size = new Size(79, 16);
            this.lblDespacho.TabIndex = 3;
            this.lblDespacho.Text = "Despacho";
            // 
            // FormCUSRESManual
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCerrar;
            this.ClientSize = new Size(957, 402);
            this.Controls.Add(this.btnSeleccionarDespacho);
            this.Controls.Add(this.pickerFechaLiberacion);
            this.Controls.Add(this.labelFechaLiberacion);
            this.Controls.Add(this.customSplitContainer1);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.btnGenerarCUSRES);
            this.Name = "FormCUSRESManual";
            this.ShowInTaskbar = false;
            this.Text = "Generar CUSRES manualmente";
            this.Load += new EventHandler(this.FormCUSRESManual_Load);
            this.customSplitContainer1.Panel1.ResumeLayout(false);
            this.customSplitContainer1.Panel1.PerformLayout();
            this.customSplitContainer1.Panel2.ResumeLayout(false);
            this.customSplitContainer1.Panel2.PerformLayout();
            ((ISupportInitialize)(this.customSplitContainer1)).EndInit();
            this.customSplitContainer1.ResumeLayout(false);
            ((ISupportInitialize)(this.gridArticulos)).EndInit();
            ((ISupportInitialize)(this.gridSubitems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

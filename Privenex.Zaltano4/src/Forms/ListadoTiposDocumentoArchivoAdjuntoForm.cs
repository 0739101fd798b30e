/*
 * Shows the attached-document types from the data-access object returned by Program.GetMongoDA in
 * a modal dialog, where the user can add, rename or delete them or, in selection mode, pick one.
 * Two static entry points build the form with the selection flag set or clear, show it modally and
 * dispose it. Each change goes through Util.Try and a progress dialog and then reloads the whole
 * list into the grid, so the shared list field is replaced on every successful load. Types whose
 * Id starts with an underscore are treated as predefined and cannot be renamed or deleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Privenex.ControlesPersonalisados;
using Privenex.Zaltano4.Entidades;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Privenex.Zaltano4.Forms
{
    public class ListadoTiposDocumentoArchivoAdjuntoForm : BaseForm
    {
        /// <summary>
        /// Holds the last loaded list and is also the grid's data source. The duplicate-name checks
        /// in add and rename search this list, so they only see names from the most recent load.
        /// </summary>
        private List<TipoDocumentoArchivoAdjuntoCaratulaZaltano> tiposDocumento;
        /// <summary>
        /// Set once in the constructor. Decides whether Enter or double-click returns the focused
        /// row (true) or opens the rename flow (false).
        /// </summary>
        private bool seleccionar;
        /// <summary>
        /// Written only by SeleccionarTipoDocumento and read by MostrarConSeleccion after the
        /// dialog closes.
        /// </summary>
        private TipoDocumentoArchivoAdjuntoCaratulaZaltano tipoSeleccionado;

        private IContainer components = null;
        private GridControl gridControl1;
        private GridView gridView1;
        private GridColumn gridColumn1;
        private BaseButton btnEliminarTipo;
        private BaseButton btnModificarTipo;
        private BaseButton btnAgregarTipo;
        private Titulo titulo1;
        private Label lblSeleccionar;

        /// <summary>
        /// Private, so the form is only created through Mostrar or MostrarConSeleccion.
        /// </summary>
        private ListadoTiposDocumentoArchivoAdjuntoForm(bool seleccionar)
        {
            InitializeComponent();
            this.seleccionar = seleccionar;
        }

        public static void Mostrar()
        {
            using (var form = new ListadoTiposDocumentoArchivoAdjuntoForm(false))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Returns the chosen type only when the dialog ends with OK. Escape runs Close, which on a
        /// modal form yields Cancel, so that case returns null.
        /// </summary>
        public static (DialogResult result, TipoDocumentoArchivoAdjuntoCaratulaZaltano tipo) MostrarConSeleccion()
        {
            using (var form = new ListadoTiposDocumentoArchivoAdjuntoForm(true))
            {
                DialogResult result = form.ShowDialog();
                // The form is still inside the using block here, so its field can be read before
                // disposal.
                if (result == DialogResult.OK)
                    return (result, form.tipoSeleccionado);
                return (result, null);

            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape is caught before the grid or the buttons handle it. Returning true marks the
            // key as consumed.
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Loads with SelectTiposDocumentoArchivoAdjuntoCaratula(true) under a progress dialog,
        /// binds the result and fits the column. On error, Util.Try gets the message and a callback
        /// that closes the form.
        /// </summary>
        private async Task CargarTiposDocumento()
        {
            await Util.Try(async () =>
            {
                tiposDocumento = await this.EjecutarConProgressDialog("Cargando tipos documento...", Program.GetMongoDA().SelectTiposDocumentoArchivoAdjuntoCaratula(true));
                gridControl1.DataSource = tiposDocumento;
                gridView1.BestFitColumns();
            }, "Error al cargar tipos documento", () => Close());
        }

        private async void ListadoTiposAvisoForm_Load(object sender, EventArgs e)
        {
            await CargarTiposDocumento();
        }

        private async void btnAgregarTipoAviso_Click(object sender, EventArgs e)
        {
            if (InputBoxRequerido.Mostrar("Crear nuevo tipo de documento", "Ingrese el tipo de documento", out string nombre) == DialogResult.OK)
            {
                // Uses exact, case-sensitive string equality, so "Factura" is rejected if already
                // loaded, but "factura" is accepted.
                if (tiposDocumento.Select(t => t.Nombre).Contains(nombre))
                {
                    MessageBox.Show("Ya existe el tipo " + nombre, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                await Util.Try(async () =>
                {
                    // The new object carries only Nombre; no Id is set here.
                    await this.EjecutarConProgressDialog("Creando tipo documento...", Program.GetMongoDA().InsertTipoDocumentoArchivoAdjuntoCaratula(new TipoDocumentoArchivoAdjuntoCaratulaZaltano()
                    {
                        Nombre = nombre,
                    }));
                    // The reload sits inside the same Try, so a failed insert skips it.
                    await CargarTiposDocumento();
                }, "Error al insertar tipo de documento");
            }
        }

        private async void btnModificarTipoAviso_Click(object sender, EventArgs e)
        {
            if (gridView1.FocusedRowHandle > -1)
            {
                var tipo = (TipoDocumentoArchivoAdjuntoCaratulaZaltano)gridView1.GetRow(gridView1.FocusedRowHandle);
                // The underscore prefix marks predefined types; the check needs a non-null Id.
                if (tipo.Id.StartsWith("_"))
                {
                    MessageBox.Show("No se puede modificar un tipo de documento predeterminado", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Keeping the same name, or cancelling, ends the flow without any save.
                if (InputBoxRequerido.Mostrar("Modificar tipo de documento", "Ingrese el tipo de documento", tipo.Nombre, "Debe ingresar el tipo de documento", out string nuevoNombre) == DialogResult.OK
                    && nuevoNombre != tipo.Nombre)
                {
                    if (tiposDocumento.Select(t => t.Nombre).Contains(nuevoNombre))
                    {
                        MessageBox.Show("Ya existe el tipo de documento " + nuevoNombre, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    await Util.Try(async () =>
                    {
                        // The name is written onto the bound row object itself. That same object,
                        // still holding its existing Id, is then passed to the insert call to save
                        // it.
                        tipo.Nombre = nuevoNombre;
                        await this.EjecutarConProgressDialog("Modificando tipo documento...", Program.GetMongoDA().InsertTipoDocumentoArchivoAdjuntoCaratula(tipo));
                        await CargarTiposDocumento();
                    }, "Error al modificar tipo de documento");
                }
            }
            else
            {
                MessageBox.Show("Debe seleccionar un tipo de documento para modificarlo", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private async void btnEliminarTipoAviso_Click(object sender, EventArgs e)
        {
            if (gridView1.FocusedRowHandle > -1)
            {
                var tipo = (TipoDocumentoArchivoAdjuntoCaratulaZaltano)gridView1.GetRow(gridView1.FocusedRowHandle);
                if (tipo.Id.StartsWith("_"))
                {
                    MessageBox.Show("No se puede eliminar un tipo de documento predeterminado", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Button2 makes No the default, so pressing Enter on the prompt does not delete.
                if (MessageBox.Show("¿Está seguro que desea eliminar el tipo de documento " + tipo.Nombre + "?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    await Util.Try(async () =>
                    {
                        await this.EjecutarConProgressDialog("Eliminando tipo de documento...", Program.GetMongoDA().DeleteTipoDocumentoAdjuntoCaratula(tipo.Id));
                        await CargarTiposDocumento();
                    }, "Error al eliminar tipo de documento");
                }
            }
            else
            {
                MessageBox.Show("Debe seleccionar un tipo de documento para eliminarlo", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void gridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter selects or renames depending on the mode. Delete runs the same flow as the
            // button, including the predefined check and the confirmation.
            if (e.KeyCode == Keys.Return)
                SeleccionarTipoDocumento();
            else if (e.KeyCode == Keys.Delete)
                btnEliminarTipoAviso_Click(sender, e);

        }

        private void ListadoTextosAvisoForm_Shown(object sender, EventArgs e)
        {
            gridView1.BestFitColumns();
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            SeleccionarTipoDocumento();
        }

        /// <summary>
        /// In selection mode it stores the focused row and sets OK, which closes the modal dialog;
        /// with no focused row, nothing happens. Otherwise it starts the rename flow for the
        /// focused row.
        /// </summary>
        private void SeleccionarTipoDocumento()
        {
            if (seleccionar)
            {
                if (gridView1.FocusedRowHandle > -1)
                {
                    tipoSeleccionado = (TipoDocumentoArchivoAdjuntoCaratulaZaltano)gridView1.GetRow(gridView1.FocusedRowHandle);
                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                btnModificarTipoAviso_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Disposes the designer's component container before the base form's resources.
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
        /// Builds the layout. The grid is read-only and has one column bound to Nombre. The three
        /// buttons, the grid's key and double-click handlers, and the form's Load and Shown
        /// handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ListadoTiposDocumentoArchivoAdjuntoForm));
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.gridColumn1 = new GridColumn();
            this.btnEliminarTipo = new BaseButton();
            this.btnModificarTipo = new BaseButton();
            this.btnAgregarTipo = new BaseButton();
            this.titulo1 = new Titulo();
            this.lblSeleccionar = new Label();
            ((ISupportInitialize)(this.gridControl1)).BeginInit();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.EmbeddedNavigator.Margin = new Padding(3, 4, 3, 4);
            this.gridControl1.Location = new Point(171, 94);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Margin = new Padding(3, 4, 3, 4);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new Size(748, 479);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Appearance.EvenRow.BackColor = Color.White;
            this.gridView1.Appearance.EvenRow.ForeColor = Color.Black;
            this.gridView1.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridView1.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridView1.Appearance.FocusedRow.BackColor = Color.FromArgb(224, 237, 252);
            this.gridView1.Appearance.FocusedRow.ForeColor = Color.Black;
            this.gridView1.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView1.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView1.Appearance.GroupPanel.BackColor = Color.FromArgb(218, 220, 224);
            this.gridView1.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridView1.Appearance.HeaderPanel.BackColor = Color.FromArgb(80, 185, 255);
            this.gridView1.Appearance.HeaderPanel.Font = new Font("Tahoma", 9.75F);
            this.gridView1.Appearance.HeaderPanel.ForeColor = Color.White;
            this.gridView1.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridView1.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridView1.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridView1.Appearance.OddRow.BackColor = Color.FromArgb(237, 237, 237);
            this.gridView1.Appearance.OddRow.BackColor2 = Color.FromArgb(237, 237, 237);
            this.gridView1.Appearance.OddRow.ForeColor = Color.Black;
            this.gridView1.Appearance.OddRow.Options.UseBackColor = true;
            this.gridView1.Appearance.OddRow.Options.UseForeColor = true;
            this.gridView1.Appearance.Row.Font = new Font("Tahoma", 9.75F);
            this.gridView1.Appearance.Row.Options.UseFont = true;
            this.gridView1.Columns.AddRange(new GridColumn[] {
            this.gridColumn1});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView1.OptionsView.EnableAppearanceOddRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.PaintStyleName = "Flat";
            this.gridView1.KeyDown += new KeyEventHandler(this.gridView1_KeyDown);
            this.gridView1.DoubleClick += new EventHandler(this.gridView1_DoubleClick);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Tipo";
            this.gridColumn1.FieldName = "Nombre";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // btnEliminarTipo
            // 
            this.btnEliminarTipo.BackColor = Color.LightGray;
            this.btnEliminarTipo.Font = new Font("Open Sans", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnEliminarTipo.ForeColor = Color.FromArgb(126, 126, 126);
            this.btnEliminarTipo.Location = new Point(15, 171);
            this.btnEliminarTipo.Margin = new Padding(3, 4, 3, 4);
            this.btnEliminarTipo.Name = "btnEliminarTipo";
            this.btnEliminarTipo.Radius = 5;
            this.btnEliminarTipo.Size = new Size(150, 30);
            this.btnEliminarTipo.TabIndex = 6;
            this.btnEliminarTipo.Text = "Eliminar tipo";
            this.btnEliminarTipo.UseVisualStyleBackColor = true;
            this.btnEliminarTipo.Click += new EventHandler(this.btnEliminarTipoAviso_Click);
            // 
            // btnModificarTipo
            // 
            this.btnModificarTipo.BackColor = Color.LightGray;
            this.btnModificarTipo.Font = new Font("Open Sans", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnModificarTipo.ForeColor = Color.FromArgb(126, 126, 126);
            this.btnModificarTipo.Location = new Point(15, 133);
            this.btnModificarTipo.Margin = new Padding(3, 4, 3, 4);
            this.btnModificarTipo.Name = "btnModificarTipo";
            this.btnModificarTipo.Radius = 5;
            this.btnModificarTipo.Size = new Size(151, 30);
            this.btnModificarTipo.TabIndex = 5;
            this.btnModificarTipo.Text = "Modificar tipo";
            this.btnModificarTipo.UseVisualStyleBackColor = true;
            this.btnModificarTipo.Click += new EventHandler(this.btnModificarTipoAviso_Click);
            // 
            // btnAgregarTipo
            // 
            this.btnAgregarTipo.BackColor = Color.LightGray;
            this.btnAgregarTipo.Font = new Font("Open Sans", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnAgregarTipo.ForeColor = Color.FromArgb(126, 126, 126);
            this.btnAgregarTipo.Location = new Point(15, 96);
            this.btnAgregarTipo.Margin = new Padding(3, 4, 3, 4);
            this.btnAgregarTipo.Name = "btnAgregarTipo";
            this.btnAgregarTipo.Radius = 5;
            this.btnAgregarTipo.Size = new Size(151, 30);
            this.btnAgregarTipo.TabIndex = 4;
            this.btnAgregarTipo.Text = "Agregar tipo";
            this.btnAgregarTipo.UseVisualStyleBackColor = true;
            this.btnAgregarTipo.Click += new EventHandler(this.btnAgregarTipoAviso_Click);
            // 
            // titulo1
            // 
            this.titulo1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.titulo1.BackgroundImage = ((Image)(resources.GetObject("titulo1.BackgroundImage")));
            this.titulo1.BackgroundImageLayout = ImageLayout.Stretch;
            this.titulo1.Cabecera = false;
            this.titulo1.Location = new Point(-1, 0);
            this.titulo1.Margin = new Padding(3, 4, 3, 4);
            this.titulo1.Name = "titulo1";
            this.titulo1.Size = new Size(934, 63);
            this.titulo1.TabIndex = 7;
            this.titulo1.TabStop = false;
            this.titulo1.TextoTitulo = "Tipos de documento";
            // 
            // lblSeleccionar
            // 
            this.lblSeleccionar.AutoSize = true;
            this.lblSeleccionar.Location = new Point(171, 75);
            this.lblSeleccionar.Name = "lblSeleccionar";
            this.lblSeleccionar.Size = new Size(364, 17);
            this.lblSeleccionar.TabIndex = 11;
            this.lblSeleccionar.Text = "Haga doble click sobre un tipo de documento para seleccionarlo";
            // 
            // ListadoTiposDocumentoArchivoAdjuntoForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(933, 588);
            this.Controls.Add(this.lblSeleccionar);
            this.Controls.Add(this.titulo1);
            this.Controls.Add(this.btnEliminarTipo);
            this.Controls.Add(this.btnModificarTipo);
            this.Controls.Add(this.btnAgregarTipo);
            this.Controls.Add(this.gridControl1);
            this.Margin = new Padding(3, 5, 3, 5);
            this.Name = "ListadoTiposDocumentoArchivoAdjuntoForm";
            this.ShowInTaskbar = false;
            this.Text = "Tipos de documento";
            this.Load += new EventHandler(this.ListadoTiposAvisoForm_Load);
            this.Shown += new EventHandler(this.ListadoTextosAvisoForm_Shown);
            ((ISupportInitialize)(this.gridControl1)).EndInit();
            ((ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Shows an importer's advantages in a read-only grid and lets the user add, modify or delete
 * entries through a child dialog, working on a BindingList copy of the incoming sequence. The
 * static Mostrar builds the form, shows it modally and returns that list, so edits come back
 * however the window is closed. On Load the country catalogue is fetched first and turned into a
 * code-to-description dictionary, and only then is the grid bound, so the display handler can
 * translate origin-country codes. Buttons, keys, double-click and Enter all route into the same
 * three click handlers.
 */
using Privenex.Zaltano4.Entidades;
using Privenex.Util.Ale;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    public class ListadoVentajasImportadorForm : BaseForm
    {
        /// <summary>
        /// Working copy shown in the grid; changes to it reach the grid through binding, and this
        /// list is what Mostrar returns.
        /// </summary>
        private BindingList<VentajaImportador> ventajas;
        /// <summary>
        /// Maps country code to description; filled in Load and read by the display-text handler.
        /// </summary>
        private Dictionary<string, string> dictPaises;

        private IContainer components;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private Titulo titulo1;
        private Button btnAgregarVentaja;
        private Button btnEliminarVentaja;
        private Button btnModificarVentaja;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn colPaisOrigen;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;

        private ListadoVentajasImportadorForm(string nombreImportador, IEnumerable<VentajaImportador> ventajas)
        {
            InitializeComponent();

            titulo1.TextoTitulo = $"Ventajas de importador {nombreImportador}";
            // A null sequence gives an empty list, so the grid is bound to a list and Mostrar
            // returns one in either case.
            if (ventajas == null)
            {
                this.ventajas = new BindingList<VentajaImportador>();
            }
            else
            {
                this.ventajas = new BindingList<VentajaImportador>(ventajas.ToList());
            }
        }
        public static IEnumerable<VentajaImportador> Mostrar(string nombreImportador, IEnumerable<VentajaImportador> ventajas)
        {
            var form = new ListadoVentajasImportadorForm(nombreImportador, ventajas);
            
            // The list is returned after the dialog closes whatever the DialogResult, so leaving
            // with Escape keeps the additions and deletions already made.
            form.ShowDialog();

            return form.ventajas;
        }

        /// <summary>
        /// Escape, Insert and Delete are caught at form level before the focused control gets them;
        /// Insert and Delete reuse the button handlers.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            else if (keyData == Keys.Insert)
            {
                btnAgregarVentaja_Click(this, EventArgs.Empty);
                return true;
            }
            else if (keyData == Keys.Delete)
            {
                btnEliminarVentaja_Click(this, EventArgs.Empty);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
            
        private void gridView1_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == colPaisOrigen && e.Value != null)
            {
                // Codes missing from the dictionary are shown as they are, so a code absent from
                // the catalogue appears unchanged instead of blank.
                e.DisplayText = dictPaises.TryGetValue((string)e.Value, out string v) ? v : (string)e.Value;
            }
        }

        private async void ListadoVentajasImportadorForm_Load(object sender, EventArgs e)
        {
            await Util.Try(async () =>
            {
                var paises = await this.EjecutarConProgressDialog("Cargando paises...", Program.GetMongoDA().BuscarDatosGenericos<Pais>());
                this.dictPaises = paises.ToDictionary(p => p.Codigo, p => p.Descripcion);

                // The grid is bound only after dictPaises is set, so its first rendering already
                // finds the dictionary when translating country codes.
                gridControl1.DataSource = ventajas;
                gridView1.BestFitColumns();
            }, "Error al cargar paises", () =>
            {
                Close();
            });
        }

        private void btnAgregarVentaja_Click(object sender, EventArgs e)
        {
            var (resultado, ventaja) = VentajaImportadorForm.MostrarCrear();
            if (resultado == DialogResult.OK)
            {
                ventajas.Add(ventaja);
                gridView1.BestFitColumns();
            }
        }

        private void btnModificarVentaja_Click(object sender, EventArgs e)
        {
            // Only a non-negative handle is taken as a focused data row; anything else shows the
            // warning.
            if (gridView1.FocusedRowHandle > -1)
            {
                var ventajaOriginal = (VentajaImportador)gridView1.GetRow(gridView1.FocusedRowHandle);

                var (resultado, ventajaModificada) = VentajaImportadorForm.MostrarModificar(ventajaOriginal);
                if (resultado == DialogResult.OK)
                {
                    // The edited object returned by the dialog takes the original's place in the
                    // list, and the grid follows through binding.
                    ventajas.Replace(ventajaOriginal, ventajaModificada);
                    gridView1.BestFitColumns();
                }
            }
            else
            {
                MessageBox.Show("Debe seleccionar una ventaja para modificarla", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnEliminarVentaja_Click(object sender, EventArgs e)
        {
            if (gridView1.FocusedRowHandle > -1)
            {
                var ventajaOriginal = (VentajaImportador)gridView1.GetRow(gridView1.FocusedRowHandle);
                // Removing from the BindingList also drops the row from the grid; no confirmation
                // is asked.
                ventajas.Remove(ventajaOriginal);
            }
            else
            {
                MessageBox.Show("Debe seleccionar una ventaja para eliminarla", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            btnModificarVentaja_Click(sender, e);
        }

        private void gridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnModificarVentaja_Click(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns are added in one order but VisibleIndex decides the display: Excluir NCM (3)
        /// shows before Pais Origen (4) and Excluir Pais Origen (5).
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ListadoVentajasImportadorForm));
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaisOrigen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.titulo1 = new Titulo();
            this.btnAgregarVentaja = new Button();
            this.btnEliminarVentaja = new Button();
            this.btnModificarVentaja = new Button();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((ISupportInitialize)(this.gridControl1)).BeginInit();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridControl1.EmbeddedNavigator.Margin = new Padding(3, 4, 3, 4);
            this.gridControl1.Location = new System.Drawing.Point(14, 69);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Margin = new Padding(3, 4, 3, 4);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(771, 503);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.colPaisOrigen,
            this.gridColumn5,
            this.gridColumn4});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView1_CustomColumnDisplayText);
            this.gridView1.KeyDown += new KeyEventHandler(this.gridView1_KeyDown);
            this.gridView1.DoubleClick += new EventHandler(this.gridView1_DoubleClick);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Ventaja";
            this.gridColumn1.FieldName = "CodigoVentaja";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Subregimen";
            this.gridColumn2.FieldName = "CodigoSubregimen";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "NCM";
            this.gridColumn3.FieldName = "Ncm";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // colPaisOrigen
            // 
            this.colPaisOrigen.Caption = "Pais Origen";
            this.colPaisOrigen.FieldName = "CodigoPaisOrigen";
            this.colPaisOrigen.Name = "colPaisOrigen";
            this.colPaisOrigen.Visible = true;
            this.colPaisOrigen.VisibleIndex = 4;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Excluir Pais Origen";
            this.gridColumn5.FieldName = "ExcluirPaisOrigen";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 5;
            // 
            // titulo1
            // 
            this.titulo1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.titulo1.BackgroundImage = (System.Drawing.Image)resources.GetObject("titulo1.BackgroundImage");
            this.titulo1.BackgroundImageLayout = ImageLayout.Stretch;
            this.titulo1.Cabecera = false;
            this.titulo1.Location = new System.Drawing.Point(0, -1);
            this.titulo1.Margin = new Padding(3, 4, 3, 4);
            this.titulo1.Name = "titulo1";
            this.titulo1.Size = new System.Drawing.Size(934, 63);
            this.titulo1.TabIndex = 10;
            this.titulo1.TabStop = false;
            this.titulo1.TextoTitulo = "";
            // 
            // btnAgregarVentaja
            // 
            this.btnAgregarVentaja.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAgregarVentaja.Location = new System.Drawing.Point(792, 69);
            this.btnAgregarVentaja.Margin = new Padding(3, 4, 3, 4);
            this.btnAgregarVentaja.Name = "btnAgregarVentaja";
            this.btnAgregarVentaja.Size = new System.Drawing.Size(127, 30);
            this.btnAgregarVentaja.TabIndex = 11;
            this.btnAgregarVentaja.Text = "Agregar ventaja";
            this.btnAgregarVentaja.UseVisualStyleBackColor = true;
            this.btnAgregarVentaja.Click += new EventHandler(this.btnAgregarVentaja_Click);
            // 
            // btnEliminarVentaja
            // 
            this.btnEliminarVentaja.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnEliminarVentaja.Location = new System.Drawing.Point(792, 145);
            this.btnEliminarVentaja.Margin = new Padding(3, 4, 3, 4);
            this.btnEliminarVentaja.Name = "btnEliminarVentaja";
            this.btnEliminarVentaja.Size = new System.Drawing.Size(127, 30);
            this.btnEliminarVentaja.TabIndex = 12;
            this.btnEliminarVentaja.Text = "Eliminar ventaja";
            this.btnEliminarVentaja.UseVisualStyleBackColor = true;
            this.btnEliminarVentaja.Click += new EventHandler(this.btnEliminarVentaja_Click);
            // 
            // btnModificarVentaja
            // 
            this.btnModificarVentaja.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnModificarVentaja.Location = new System.Drawing.Point(792, 107);
            this.btnModificarVentaja.Margin = new Padding(3, 4, 3, 4);
            this.btnModificarVentaja.Name = "btnModificarVentaja";
            this.btnModificarVentaja.Size = new System.Drawing.Size(127, 30);
            this.btnModificarVentaja.TabIndex = 13;
            this.btnModificarVentaja.Text = "Modificar ventaja";
            this.btnModificarVentaja.UseVisualStyleBackColor = true;
            this.btnModificarVentaja.Click += new EventHandler(this.btnModificarVentaja_Click);
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Excluir NCM";
            this.gridColumn4.FieldName = "ExcluirNcm";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            // 
            // ListadoVentajasImportadorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(933, 588);
            this.Controls.Add(this.btnModificarVentaja);
            this.Controls.Add(this.btnEliminarVentaja);
            this.Controls.Add(this.btnAgregarVentaja);
            this.Controls.Add(this.titulo1);
            this.Controls.Add(this.gridControl1);
            this.Margin = new Padding(3, 5, 3, 5);
            this.Name = "ListadoVentajasImportadorForm";
            this.Text = "Ventajas importador";
            this.Load += new EventHandler(this.ListadoVentajasImportadorForm_Load);
            ((ISupportInitialize)(this.gridControl1)).EndInit();
            ((ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

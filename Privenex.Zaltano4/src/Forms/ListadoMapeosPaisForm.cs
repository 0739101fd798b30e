/*
 * A window for listing, adding and deleting mappings between spreadsheet values and country codes.
 * On load it fetches the countries into a code-to-description dictionary, then fetches the
 * mappings and binds them to the grid. The grid's second column is unbound and gets its text from
 * that dictionary. Adding or deleting writes through the Mongo data access and then reloads the
 * whole list, so the grid and the mapping list always point at the same collection.
 */
using Privenex.Zaltano4.Entidades;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
	public class ListadoMapeosPaisForm : BaseForm
	{
		/// <summary>
		/// Country code to description, used only to fill the unbound country column.
		/// </summary>
		private Dictionary<string, string> dictPaises;

		/// <summary>
		/// The same list instance bound to the grid, so grid list-source indexes map straight into
		/// it.
		/// </summary>
		private List<MapeoPaisCargaMasiva> mapeos;

		private IContainer components;

		private Titulo titulo1;

		private DevExpress.XtraGrid.GridControl gridControl1;

		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;

		private BaseButton btnEliminarMapeo;

		private BaseButton btnAgregarMapeo;

		private GridColumn gridColumn1;

		private GridColumn gridColumn2;

		public ListadoMapeosPaisForm()
		{
			this.InitializeComponent();
		}

		private async void ListadoMapeosPaisForm_Load(object sender, EventArgs e)
		{
			await Util.Try(async delegate
			{
				List<Pais> list = await this.EjecutarConProgressDialog("Cargando paises...", Program.GetMongoDA().BuscarDatosGenericos<Pais>());
				// ToDictionary throws if two countries share a code, sending the load into the
				// error path, which closes the form.
				this.dictPaises = list.ToDictionary((Pais p) => p.Codigo, (Pais p) => p.Descripcion);
				// Assigning the field and the DataSource from one result keeps the unbound-column
				// lookup in step with the grid rows.
				List<MapeoPaisCargaMasiva> list2 = this.mapeos = await this.EjecutarConProgressDialog("Cargando asignaciones...", Program.GetMongoDA().SelectMapeosPais(""));
				this.gridControl1.DataSource = list2;
				this.gridView1.BestFitColumns();
			}, "Error al cargar asignaciones de paises", delegate
			{
				base.Close();
			}, null);
		}

		private void gridView1_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
		{
			if (e.IsGetData && e.Column == this.gridColumn2)
			{
				MapeoPaisCargaMasiva mapeoPaisCargaMasiva = this.mapeos[e.ListSourceRowIndex];
				string value;
				// A code with no matching country is shown as the raw code rather than left blank.
				if (this.dictPaises.TryGetValue(mapeoPaisCargaMasiva.CodigoPais, out value))
				{
					e.Value = value;
				}
				else
				{
					e.Value = mapeoPaisCargaMasiva.CodigoPais;
				}
			}
		}

		private async void btnAgregarMapeo_Click(object sender, EventArgs e)
		{
			await Util.Try(async delegate
			{
				string valorExcel;
				string codigoZaltano;
				// The dialog receives every existing spreadsheet value along with the two out
				// values it fills on OK.
				if (IngresoPaisExcel.MostrarAlta(from m in this.mapeos
				select m.Valor, out valorExcel, out codigoZaltano) == DialogResult.OK)
				{
					MapeoPaisCargaMasiva mapeoPaisCargaMasiva = new MapeoPaisCargaMasiva
					{
						NroClientePrivenex = Program.UsuarioActual.NroClientePrivenex,
						CodigoPais = codigoZaltano,
						Valor = valorExcel
					};
					await this.EjecutarConProgressDialog("Creando asignación...", Program.GetMongoDA().InsertMapeosCargaMasiva(new MapeoPaisCargaMasiva[]
					{
						mapeoPaisCargaMasiva
					}, null, null));
					// Reloads the list from storage instead of appending locally, so the grid
					// shows exactly what was stored.
					List<MapeoPaisCargaMasiva> list = this.mapeos = await this.EjecutarConProgressDialog("Cargando asignaciones...", Program.GetMongoDA().SelectMapeosPais(""));
					this.gridControl1.DataSource = list;
					this.gridView1.BestFitColumns();
				}
			}, "Error al crear asignación", null, null);
		}

		private async void btnEliminarMapeo_Click(object sender, EventArgs e)
		{
			await Util.Try(async delegate
			{
				// Negative handles mean no data row is focused, for example in an empty grid.
				if (this.gridView1.FocusedRowHandle > -1)
				{
					MapeoPaisCargaMasiva mapeoPaisCargaMasiva = (MapeoPaisCargaMasiva)this.gridView1.GetRow(this.gridView1.FocusedRowHandle);
					// The default button is No, so pressing Enter does not delete.
					if (MessageBox.Show("¿Está seguro que desea eliminar esta asignación?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					{
						// The delete is keyed only by the spreadsheet value, not by the country
						// code.
						await this.EjecutarConProgressDialog("Eliminando asignación...", Program.GetMongoDA().DeleteMapeoPaisCargaMasiva(mapeoPaisCargaMasiva.Valor));
						List<MapeoPaisCargaMasiva> list = this.mapeos = await this.EjecutarConProgressDialog("Cargando asignaciones...", Program.GetMongoDA().SelectMapeosPais(""));
						this.gridControl1.DataSource = list;
						this.gridView1.BestFitColumns();
					}
				}
				else
				{
					MessageBox.Show("Debe seleccionar una asignación para eliminarla", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}, "Error al eliminar asignación", null, null);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ListadoMapeosPaisForm));
			this.titulo1 = new Titulo();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.btnEliminarMapeo = new BaseButton();
			this.btnAgregarMapeo = new BaseButton();
			((ISupportInitialize)this.gridControl1).BeginInit();
			((ISupportInitialize)this.gridView1).BeginInit();
			base.SuspendLayout();
			this.titulo1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.titulo1.BackgroundImage = (Image)resources.GetObject("titulo1.BackgroundImage");
			this.titulo1.BackgroundImageLayout = ImageLayout.Stretch;
			this.titulo1.Cabecera = false;
			this.titulo1.Location = new Point(0, -1);
			this.titulo1.Margin = new Padding(3, 5, 3, 5);
			this.titulo1.Name = "titulo1";
			this.titulo1.Size = new Size(773, 82);
			this.titulo1.TabIndex = 22;
			this.titulo1.TabStop = false;
			this.titulo1.TextoTitulo = "Asignaciones de paises";
			this.gridControl1.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
			this.gridControl1.Location = new Point(156, 89);
			this.gridControl1.LookAndFeel.Style = LookAndFeelStyle.Flat;
			this.gridControl1.LookAndFeel.UseDefaultLookAndFeel = false;
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.Size = new Size(602, 200);
			this.gridControl1.TabIndex = 23;
			this.gridControl1.ViewCollection.AddRange(new BaseView[]
			{
				this.gridView1
			});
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
			this.gridView1.Appearance.HeaderPanel.Font = new Font("Tahoma", 9.75f);
			this.gridView1.Appearance.HeaderPanel.ForeColor = Color.White;
			this.gridView1.Appearance.HeaderPanel.Options.UseBackColor = true;
			this.gridView1.Appearance.HeaderPanel.Options.UseFont = true;
			this.gridView1.Appearance.HeaderPanel.Options.UseForeColor = true;
			this.gridView1.Appearance.OddRow.BackColor = Color.FromArgb(237, 237, 237);
			this.gridView1.Appearance.OddRow.BackColor2 = Color.FromArgb(237, 237, 237);
			this.gridView1.Appearance.OddRow.ForeColor = Color.Black;
			this.gridView1.Appearance.OddRow.Options.UseBackColor = true;
			this.gridView1.Appearance.OddRow.Options.UseForeColor = true;
			this.gridView1.Appearance.Row.Font = new Font("Tahoma", 9.75f);
			this.gridView1.Appearance.Row.Options.UseFont = true;
			this.gridView1.Columns.AddRange(new GridColumn[]
			{
				this.gridColumn1,
				this.gridColumn2
			});
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsBehavior.Editable = false;
			this.gridView1.OptionsView.ColumnAutoWidth = false;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.CustomUnboundColumnData += new CustomColumnDataEventHandler(this.gridView1_CustomUnboundColumnData);
			this.gridColumn1.Caption = "Dato Excel";
			this.gridColumn1.FieldName = "Valor";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 0;
			this.gridColumn2.Caption = "Pais";
			this.gridColumn2.FieldName = "pais";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.UnboundType = UnboundColumnType.String;
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 1;
			this.btnEliminarMapeo.BackColor = Color.LightGray;
			this.btnEliminarMapeo.Font = new Font("Open Sans", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnEliminarMapeo.ForeColor = Color.FromArgb(126, 126, 126);
			this.btnEliminarMapeo.Location = new Point(9, 128);
			this.btnEliminarMapeo.Margin = new Padding(3, 4, 3, 4);
			this.btnEliminarMapeo.Name = "btnEliminarMapeo";
			this.btnEliminarMapeo.Radius = 5;
			this.btnEliminarMapeo.Size = new Size(140, 30);
			this.btnEliminarMapeo.TabIndex = 26;
			this.btnEliminarMapeo.Text = "Eliminar asignación";
			this.btnEliminarMapeo.UseVisualStyleBackColor = false;
			this.btnEliminarMapeo.Click += new EventHandler(this.btnEliminarMapeo_Click);
			this.btnAgregarMapeo.BackColor = Color.LightGray;
			this.btnAgregarMapeo.Font = new Font("Open Sans", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btnAgregarMapeo.ForeColor = Color.FromArgb(126, 126, 126);
			this.btnAgregarMapeo.Location = new Point(9, 90);
			this.btnAgregarMapeo.Margin = new Padding(3, 4, 3, 4);
			this.btnAgregarMapeo.Name = "btnAgregarMapeo";
			this.btnAgregarMapeo.Radius = 5;
			this.btnAgregarMapeo.Size = new Size(141, 30);
			this.btnAgregarMapeo.TabIndex = 24;
			this.btnAgregarMapeo.Text = "Agregar asignación";
			this.btnAgregarMapeo.UseVisualStyleBackColor = false;
			this.btnAgregarMapeo.Click += new EventHandler(this.btnAgregarMapeo_Click);
			base.AutoScaleDimensions = new SizeF(7f, 17f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(770, 301);
			base.Controls.Add(this.btnEliminarMapeo);
			base.Controls.Add(this.btnAgregarMapeo);
			base.Controls.Add(this.gridControl1);
			base.Controls.Add(this.titulo1);
			base.Margin = new Padding(3, 5, 3, 5);
			base.Name = "ListadoMapeosPaisForm";
			this.Text = "Asignaciones de paises";
			base.Load += new EventHandler(this.ListadoMapeosPaisForm_Load);
			((ISupportInitialize)this.gridControl1).EndInit();
			((ISupportInitialize)this.gridView1).EndInit();
			base.ResumeLayout(false);
		}
	}
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Privenex.Zaltano4.Forms
{
	/// <summary>
	/// Ventana de reporte: un mensaje opcional, una grilla de solo lectura y el botón para exportarla a Excel. Las
	/// columnas y los datos los pone <see cref="GrillaForm{T}"/>.
	/// </summary>
	public abstract class GrillaForm : BaseForm
	{
		protected GrillaForm()
		{
			ClientSize = new Size(900, 560);
			StartPosition = FormStartPosition.CenterScreen;

			LabelMensaje = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 40, Padding = new Padding(8, 4, 8, 4) };
			GridControl = new GridControl { Dock = DockStyle.Fill };
			GridView = new GridView();
			GridView.OptionsBehavior.Editable = false;
			GridView.OptionsView.ColumnAutoWidth = false;
			GridView.OptionsView.ShowGroupPanel = false;
			GridControl.MainView = GridView;
			SaveFileDialog = new SaveFileDialog { Filter = "Archivos Excel|*.xlsx;*.xls|Todos los archivos|*.*", DefaultExt = "xlsx" };

			var botonExportar = new Button { Text = "Exportar a Excel", AutoSize = true };
			botonExportar.Click += async (s, e) => await ClickExportarAExcel();
			var panelBotones = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
			panelBotones.Controls.Add(botonExportar);

			Controls.Add(GridControl);
			Controls.Add(LabelMensaje);
			Controls.Add(panelBotones);
		}

		public GridControl GridControl { get; }
		public GridView GridView { get; }
		public Label LabelMensaje { get; }
		public SaveFileDialog SaveFileDialog { get; }

		protected abstract Task ClickExportarAExcel();

		public static GrillaForm<T> Crear<T>(string titulo, IEnumerable<T> lista)
		{
			return new GrillaForm<T>(titulo, lista);
		}

		public static GrillaForm<T> Crear<T>(string titulo, string mensaje, IEnumerable<T> lista)
		{
			return new GrillaForm<T>(titulo, mensaje, lista);
		}
	}
}

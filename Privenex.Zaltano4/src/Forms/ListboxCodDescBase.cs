using System;
using System.Drawing;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
	/// <summary>
	/// Selector de una lista de código y descripción: lo que se escribe en el cuadro de búsqueda va a
	/// <see cref="OnTextboxTextChanged"/>; Enter o doble clic eligen la fila seleccionada. Empieza deshabilitado hasta
	/// que la lista carga sus datos.
	/// </summary>
	public abstract class ListboxCodDesc : BaseForm
	{
		private readonly TextBox textBoxBusqueda = new TextBox();

		protected ListboxCodDesc()
		{
			ClientSize = new Size(520, 420);
			StartPosition = FormStartPosition.CenterScreen;
			KeyPreview = true;

			textBoxBusqueda.Dock = DockStyle.Top;
			textBoxBusqueda.TextChanged += (s, e) => OnTextboxTextChanged(textBoxBusqueda.Text);

			DataGridView = new DataGridView
			{
				Dock = DockStyle.Fill,
				ReadOnly = true,
				AllowUserToAddRows = false,
				AllowUserToDeleteRows = false,
				MultiSelect = false,
				SelectionMode = DataGridViewSelectionMode.FullRowSelect,
				RowHeadersVisible = false,
				AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
			};
			DataGridView.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Aceptar(); };

			var botonAceptar = new Button { Text = "Aceptar" };
			botonAceptar.Click += (s, e) => Aceptar();
			var botonCancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel };
			var panelBotones = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
			panelBotones.Controls.Add(botonCancelar);
			panelBotones.Controls.Add(botonAceptar);

			Controls.Add(DataGridView);
			Controls.Add(textBoxBusqueda);
			Controls.Add(panelBotones);
			CancelButton = botonCancelar;
		}

		public DataGridView DataGridView { get; }

		/// <summary>
		/// Se llama con el texto del cuadro de búsqueda cada vez que cambia.
		/// </summary>
		protected virtual void OnTextboxTextChanged(string texto)
		{
		}

		// Deshabilitado desde que se abre hasta que carga: ShowDialog no acepta un formulario ya deshabilitado.
		protected override void OnLoad(EventArgs e)
		{
			Enabled = false;
			base.OnLoad(e);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			textBoxBusqueda.Focus();
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Return)
			{
				Aceptar();
				return true;
			}
			// Las flechas mueven la fila seleccionada aunque el foco esté en el cuadro de búsqueda.
			if ((keyData == Keys.Up || keyData == Keys.Down) && DataGridView.Rows.Count > 0)
			{
				var actual = DataGridView.SelectedRows.Count > 0 ? DataGridView.SelectedRows[0].Index : 0;
				var nueva = Math.Max(0, Math.Min(DataGridView.Rows.Count - 1, actual + (keyData == Keys.Up ? -1 : 1)));
				DataGridView.CurrentCell = DataGridView.Rows[nueva].Cells[0];
				DataGridView.Rows[nueva].Selected = true;
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void Aceptar()
		{
			if (DataGridView.SelectedRows.Count > 0)
				DialogResult = DialogResult.OK;
		}
	}
}

/*
 * Extension helpers for the WinForms UI: walking control trees, reading and writing typed values
 * in text boxes, check boxes and date pickers, moving and matching grid selections, placing
 * ErrorProvider icons, and running a task behind a progress dialog. The progress overloads funnel
 * into Task-taking versions that show the dialog, disable the form, await the task and then close
 * the dialog and re-enable the form in a finally block, so a failing task still restores the UI
 * before its exception reaches the caller.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Security.Claims;

namespace Privenex.Zaltano4
{
	public static class MetodosExtension
	{
		/// <summary>
		/// Forwards an observable's percent values to a progress dialog. OnError and OnCompleted
		/// leave the dialog alone; the calling method's finally block closes it.
		/// </summary>
		private class ProgressDialogObserver : IObserver<int>
		{
			private readonly ControlesPersonalisados.ProgressDialog progressDialog;

			public ProgressDialogObserver(ControlesPersonalisados.ProgressDialog progressDialog)
			{
				this.progressDialog = progressDialog;
			}
			public void OnCompleted()
			{
			}
			public void OnError(Exception error)
			{
			}
			public void OnNext(int value)
			{
				// Clamps to the 0..100 range set by SetMaximo(100): 130 shows as 100 and -5 shows
				// as 0.
				if (value > 100)
				{
					value = 100;
				}
				else if (value < 0)
				{
					value = 0;
				}

				progressDialog.ActualizarProgressBar(value);
			}
		}

		/// <summary>
		/// Follows ActiveControl down through nested containers to the innermost focused control;
		/// if a container has no ActiveControl, the result is null.
		/// </summary>
		public static Control FindFocusedControl(this Control control)
		{
			control = control ?? throw new ArgumentNullException(nameof(control));
			IContainerControl container = control as IContainerControl;
			while (container != null)
			{
				control = container.ActiveControl;
				container = control as IContainerControl;
			}
			return control;
		}

		/// <summary>
		/// Returns true when any claim has the identity's RoleClaimType and a value exactly equal
		/// to role; the comparison is ordinal and case-sensitive.
		/// </summary>
		public static bool IsInRole(this ClaimsIdentity identity, string role)
		{
			identity = identity ?? throw new ArgumentNullException(nameof(identity));
			foreach (Claim claim in identity.Claims)
			{
				if (claim.Type == identity.RoleClaimType && claim.Value == role)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Depth-first walk with an explicit stack, yielded lazily. The root itself is never
		/// returned, and the visited set skips a control reached twice. Children are pushed in
		/// Controls order, so the last child is popped and visited first.
		/// </summary>
		public static IEnumerable<Control> AllDescendingControls(this Control rootControl)
		{
			rootControl = rootControl ?? throw new ArgumentNullException(nameof(rootControl));
			Stack<Control> stack = new Stack<Control>();
			HashSet<Control> visited = new HashSet<Control>();
			stack.Push(rootControl);
			while (stack.Count > 0)
			{
				Control control = stack.Pop();
				if (!visited.Add(control))
					continue;

				if (control != rootControl)
					yield return control;

				if (control.HasChildren)
				{
					foreach (Control child in control.Controls)
						stack.Push(child);
				}
			}
		}
		public static void RemoveAll<T>(this System.ComponentModel.BindingList<T> list, Func<T, bool> predicate)
		{
			// Matches are copied with ToList first, because removing items while Where is still
			// enumerating the list would throw.
			foreach (T item in list.Where(predicate).ToList())
			{
				list.Remove(item);
			}
		}
		/// <summary>
		/// func is invoked before the dialog exists, so an exception it throws before returning its
		/// task escapes with no dialog shown and no form disabled.
		/// </summary>
		public static System.Threading.Tasks.Task EjecutarConProgressDialog(this Form form, string mensaje, Func<Task> func)
		{
			return EjecutarConProgressDialog(form, mensaje, func.Invoke());
		}
		public static System.Threading.Tasks.Task<T> EjecutarConProgressDialog<T>(this Form form, string mensaje, Func<Task<T>> func)
		{
			return EjecutarConProgressDialog<T>(form, mensaje, func.Invoke());
		}
		public static async System.Threading.Tasks.Task EjecutarConProgressDialog(this Form form, string mensaje, Task task)
		{
			var progressDialog = ProgressDialogZaltano.CrearProgressDialog(mensaje, FormStartPosition.CenterScreen);
			try
			{
                progressDialog.SetIndeterminado(true);
                progressDialog.Show(form);
				
				// In these plain overloads a form named MainForm stays enabled; any other form is
				// disabled while the task runs and is re-enabled and refocused in the finally
				// block.
				if (form.Name != "MainForm")
				{
					form.Enabled = false;
				}
				await task;
			}
			finally
			{
				progressDialog.Close();
				if (form.Name != "MainForm")
				{
					form.Enabled = true;
					form.Focus();
				}
			}
		}
		public static async Task<T> EjecutarConProgressDialog<T>(this Form form, string mensaje, Task<T> task)
		{
			var progressDialog = ProgressDialogZaltano.CrearProgressDialog(mensaje, FormStartPosition.CenterScreen);
			try
			{
				progressDialog.SetIndeterminado(true);
                progressDialog.Show(form);

				if (form.Name != "MainForm")
				{
                    Console.WriteLine($"Form [{form.Name}] Disabled");
                    form.Enabled = false;
				}
				
				return await task;
			}
			finally
			{
				progressDialog.Close();
				if (form.Name != "MainForm")
				{
                    Console.WriteLine($"Form [{form.Name}] Enabled");
                    form.Enabled = true;
					form.Focus();
				}
			}
		}
		public static Task EjecutarConProgressDialog(this Form form, string mensaje, IObservable<int> observable, Func<Task> func)
		{
			return EjecutarConProgressDialog(form, mensaje, observable, func.Invoke());
		}
		public static Task<T> EjecutarConProgressDialog<T>(this Form form, string mensaje, IObservable<int> observable, Func<Task<T>> func)
		{
			return EjecutarConProgressDialog<T>(form, mensaje, observable, func.Invoke());
		}
		public static async Task EjecutarConProgressDialog(this Form form, string mensaje, IObservable<int> observable, Task task)
		{
			var progressDialog = ProgressDialogZaltano.CrearProgressDialog(mensaje, FormStartPosition.CenterScreen);
			try
			{
                progressDialog.SetIndeterminado(false);
                progressDialog.SetMaximo(100);
                progressDialog.Show(form);

				// Unlike the overloads without an observable, this disables the form whatever its
				// name, MainForm included.
				form.Enabled = false;
				observable.Subscribe(new ProgressDialogObserver(progressDialog));
				await task;
			}
			finally
			{
				progressDialog.Close();
				form.Enabled = true;
				form.Focus();
			}
		}
		public static async Task<T> EjecutarConProgressDialog<T>(this Form form, string mensaje, IObservable<int> observable, Task<T> task)
		{
			var progressDialog = ProgressDialogZaltano.CrearProgressDialog(mensaje, FormStartPosition.CenterScreen);
			try
			{
				progressDialog.SetIndeterminado(false);
				progressDialog.SetMaximo(100);
				progressDialog.Show(form);

				form.Enabled = false;
				observable.Subscribe(new ProgressDialogObserver(progressDialog));
				return await task;
			}
			finally
			{
				progressDialog.Close();
				form.Enabled = true;
				form.Focus();
			}
		}
		/// <summary>
		/// Converts the column value with Convert.ChangeType, targeting the underlying type for
		/// Nullable&lt;T&gt;. Example: a boxed int 3 read as decimal? becomes 3m.
		/// </summary>
		public static T FieldConvert<T>(this DataRow dataRow, string columnName)
		{
			object value = dataRow[columnName];
			var type = typeof(T);
			var underlyingType = Nullable.GetUnderlyingType(type); // Si es nullable, devuelve el tipo subyacente (el tipo real: float?, decimal?, double?) sino devuelve null

			// Null or DBNull returns default only for reference and Nullable types. For a plain
			// value type such as int, the value falls through to ChangeType, which throws
			// InvalidCastException.
			if (value == null || Convert.IsDBNull(value))
			{
				if (!type.IsValueType || underlyingType != null)
					return default(T);
			}

			return (T)Convert.ChangeType(value, underlyingType ?? type);
		}
		/// <summary>
		/// Runs action before returning when already on the control's thread; otherwise it queues
		/// the action and returns at once, so the action may not have run yet.
		/// </summary>
		public static void BeginInvoke(this Control control, Action action)
		{
			if (control.InvokeRequired)
			{
				control.BeginInvoke((Delegate)action);
			}
			else
			{
				action.Invoke();
			}
		}
        /// <summary>
        /// Blocks the calling thread until func has run on the control's thread, then casts the
        /// returned object to T.
        /// </summary>
        public static T Invoke<T>(this Control control, Func<T> func)
        {
            if (control.InvokeRequired)
            {
                return (T)control.Invoke((Delegate)func);
            }

            return func.Invoke();
        }
        public static CheckState ToCheckState(this bool? value)
		{
			return value == null
				? CheckState.Indeterminate
				: value.Value ? CheckState.Checked : CheckState.Unchecked;
		}
		public static bool? GetBool(this CheckBox checkBox)
		{
			switch (checkBox.CheckState)
			{
				case CheckState.Unchecked: return false;
				case CheckState.Checked: return true;
				default: return null;
			}
		}
		/// <summary>
		/// Parses with the current culture. Math.Round uses banker's rounding, so 2.345 rounded to
		/// 2 places gives 2.34 and 2.355 gives 2.36. Unparsable text returns null.
		/// </summary>
		public static decimal? GetDecimal(this TextBox textBox, int? decimalesARedondear = null)
		{
			if (decimal.TryParse(textBox.Text, out var valor))
			{
				return decimalesARedondear == null ? valor : Math.Round(valor, decimalesARedondear.Value);
			}

			return null;
		}
		public static DateTime? GetDate(this TextBox textBox)
		{
			if (!string.IsNullOrWhiteSpace(textBox.Text) && DateTime.TryParse(textBox.Text, out var valor))
			{
				return valor;
			}

			return null;
		}
		/// <summary>
		/// Blank or non-integer text returns 0.
		/// </summary>
		public static int? GetInt(this TextBox textBox)
		{
			if (!string.IsNullOrWhiteSpace(textBox.Text) && int.TryParse(textBox.Text, out var valor))
			{
				return valor;
			}
			return 0;
		}
		public static DateTime? GetValor(this DateTimePicker dateTimePicker)
		{
			return dateTimePicker.Checked ? dateTimePicker.Value : (DateTime?)null;
		}
		public static DateTime? GetValor(this CustomDateTimePicker dateTimePicker)
		{
			return dateTimePicker.Checked ? dateTimePicker.Value : (DateTime?)null;
		}
		/// <summary>
		/// Clears the box only when its text is exactly texto. AddText below writes texto only when
		/// the box is empty or whitespace, so whitespace-only text is replaced.
		/// </summary>
		public static void RemoveText(this TextBox textBox, string texto)
		{
			if (textBox.Text == texto)
			{
				textBox.Text = "";
			}
		}
		public static void AddText(this TextBox textBox, string texto)
		{
			if (string.IsNullOrWhiteSpace(textBox.Text))
			{
				textBox.Text = texto;
			}
		}
		public static void SetValor(this DateTimePicker dateTimePicker, DateTime? value)
		{
			if (value == null)
			{
				dateTimePicker.Checked = false;
			}
			else
			{
				dateTimePicker.Checked = true;
				dateTimePicker.Value = value.Value;
			}
		}
		public static void SetValor(this CustomDateTimePicker dateTimePicker, DateTime? value)
		{
			if (value == null)
			{
				dateTimePicker.Checked = false;
			}
			else
			{
				dateTimePicker.Checked = true;
				dateTimePicker.Value = value;
			}
		}
		public static string ToStringSN(this bool? valor)
		{
			if (valor == null)
				return null;

			return valor.Value ? "S" : "N";
		}
		/// <summary>
		/// Trims first, so " S " gives true. Anything other than S, s, N or n, including null,
		/// gives null.
		/// </summary>
		public static bool? ToBool(this string valor)
		{
			switch (valor?.Trim())
			{
				case "S":
				case "s":
					return true;

				case "N":
				case "n":
					return false;

				default:
					return null;
			}
		}
		/// <summary>
		/// Moves the first selected row up by one and makes it current. With no selection it picks
		/// row 0, and at row 0 nothing changes. Example: with 5 rows and row 3 selected, row 2 ends
		/// up selected.
		/// </summary>
		public static void SubirSeleccion(this DataGridView dataGridView)
		{
			if (dataGridView.Rows.Count > 0)
			{
				if (dataGridView.SelectedRows.Count == 0)
				{
					dataGridView.Rows[0].Selected = true;
                    dataGridView.CurrentCell = dataGridView.Rows[0].Cells[0];
                }
				else
				{
					int indice = dataGridView.SelectedRows[0].Index;
					if (indice > 0)
					{
						dataGridView.Rows[indice].Selected = false;
						dataGridView.Rows[indice - 1].Selected = true;
                        dataGridView.CurrentCell = dataGridView.Rows[indice - 1].Cells[0];
					}
				}
			}
		}
		/// <summary>
		/// Mirrors SubirSeleccion: with no selection it picks the last row, and at the last row
		/// nothing changes.
		/// </summary>
		public static void BajarSeleccion(this DataGridView dataGridView)
		{
			if (dataGridView.Rows.Count > 0)
			{
				if (dataGridView.SelectedRows.Count == 0)
				{
					dataGridView.Rows[dataGridView.Rows.Count - 1].Selected = true;
                    dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[0];
                }
				else
				{
					int indice = dataGridView.SelectedRows[0].Index;
					if (indice < dataGridView.Rows.Count - 1)
					{
						dataGridView.Rows[indice].Selected = false;
						dataGridView.Rows[indice + 1].Selected = true;
                        dataGridView.CurrentCell = dataGridView.Rows[indice + 1].Cells[0];
                    }
				}
			}
		}
		/// <summary>
		/// With null, only the first row is selected. Otherwise a row is selected only when its
		/// DataBoundItem is the same reference as objeto, so an equal but distinct object selects
		/// nothing. CurrentCell is not moved.
		/// </summary>
		public static void SeleccionarFilaDeObjeto(this DataGridView dataGridView, object objeto)
		{
			if (dataGridView.Rows.Count > 0)
			{
				if (objeto == null)
				{
					dataGridView.Rows[0].Selected = true;
					for (int i = 1; i < dataGridView.Rows.Count; i++)
					{
						dataGridView.Rows[i].Selected = false;
					}
				}
				else
				{
					foreach (DataGridViewRow row in dataGridView.Rows)
					{
						row.Selected = row.DataBoundItem == objeto;
					}
				}
			}
		}
		/// <summary>
		/// Every DataBoundItem is cast to T, so a row bound to another type throws
		/// InvalidCastException. All matching rows are selected, and the current cell moves to the
		/// first entry of SelectedRows.
		/// </summary>
		public static void SeleccionarFila<T>(this DataGridView dataGridView, Func<T, bool> selector)
		{
			if (dataGridView.Rows.Count > 0)
			{
				foreach (DataGridViewRow row in dataGridView.Rows)
				{
					row.Selected = selector.Invoke((T)row.DataBoundItem);
				}

				if (dataGridView.SelectedRows.Count > 0)
				{
					dataGridView.CurrentCell = dataGridView.SelectedRows[0].Cells[0];
				}
			}
		}
		/// <summary>
		/// Clears the selection, then selects each row that satisfies selector, using 0..RowCount-1
		/// as the handles passed to GetRow and SelectRow.
		/// </summary>
		public static void SeleccionarFila<T>(this DevExpress.XtraGrid.Views.Grid.GridView gridView, Func<T, bool> selector)
		{
			gridView.ClearSelection();
			for (int rowIndex = 0; rowIndex < gridView.RowCount; rowIndex++)
			{
				var row = (T)(object)gridView.GetRow(rowIndex);
				if (selector(row))
				{
					gridView.SelectRow(rowIndex);
				}
			}
		}
		public static void PonerIconoDentroDeTextbox(this ErrorProvider errorProvider, TextBox textBox)
		{
			// para hacer visible el icono del error en un textbox, se debe ajustar el padding.
			if (textBox.TextAlign == HorizontalAlignment.Right)
			{
				errorProvider.SetIconAlignment(textBox, ErrorIconAlignment.MiddleLeft);
			}
			// The padding is minus the icon width plus the border width (Bounds.Width minus
			// ClientRectangle.Width). For example, a 16-pixel icon on a 100-wide box with a
			// 96-wide client area gives -20.
			errorProvider.SetIconPadding(textBox, -1 * (errorProvider.Icon.Width + textBox.Bounds.Width - textBox.ClientRectangle.Width));
		}
		public static void PonerIconoDentroDeCombobox(this ErrorProvider errorProvider, ComboBox comboBox)
		{
			// para hacer visible el icono del error en un combobox, se debe ajustar el padding.
			errorProvider.SetIconPadding(comboBox, -1 * (errorProvider.Icon.Width + comboBox.Bounds.Width - comboBox.ClientRectangle.Width));
		}
		public static void PonerIconoDentroDeDateTimePicker(this ErrorProvider errorProvider, DateTimePicker dateTimePicker)
		{
			// para hacer visible el icono del error en un datetimepicker, se debe ajustar el padding.
			errorProvider.SetIconPadding(dateTimePicker, -1 * (errorProvider.Icon.Width + dateTimePicker.Bounds.Width - dateTimePicker.ClientRectangle.Width));
		}
	}
}

/*
 * Extension helpers for WinForms controls and enums. The nullable getters and setters map null to
 * an unchecked DateTimePicker or an indeterminate CheckBox. Other helpers parse numbers from text
 * boxes, look up enum descriptions, and host a UserControl in a new Form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

namespace Privenex.ProcesoSelderix
{
	public static class MetodosExtension
	{
		/// <summary>
		/// The new form takes the control's size, and the control is docked to fill it. The form is
		/// returned without being shown.
		/// </summary>
		public static Form ToForm(this UserControl control, string title = "", bool showInTaskbar = false)
		{
			Form form = new Form();
			form.Text = title;
			form.ShowInTaskbar = showInTaskbar;
			form.Size = control.Size;
			control.Dock = DockStyle.Fill;
			form.Controls.Add(control);
			return form;
		}

		public static void SetValor(this CheckBox checkbox, bool? valor)
		{
			if (!valor.HasValue)
			{
				checkbox.CheckState = CheckState.Indeterminate;
				return;
			}
			// This is true only when valor is true. For example, true gives Checked, while false
			// falls through to the next test and gives Unchecked.
			if ((!valor.GetValueOrDefault() ? false : valor.HasValue))
			{
				checkbox.CheckState = CheckState.Checked;
				return;
			}
			if ((valor.GetValueOrDefault() ? false : valor.HasValue))
			{
				checkbox.CheckState = CheckState.Unchecked;
			}
		}

		public static void SetValor(this DateTimePicker picker, DateTime? valor)
		{
			if (!valor.HasValue)
			{
				picker.Checked = false;
				return;
			}
			picker.Checked = true;
			picker.Value = valor.Value;
		}

		public static bool? GetValor(this CheckBox checkbox)
		{
			if (checkbox.CheckState == CheckState.Checked)
			{
				return new bool?(true);
			}
			if (checkbox.CheckState == CheckState.Unchecked)
			{
				return new bool?(false);
			}
			return null;
		}

		/// <summary>
		/// Empty text and text that int.TryParse rejects, such as "12a", both return null, so
		/// callers cannot tell them apart.
		/// </summary>
		public static int? GetInt(this TextBox textbox)
		{
			int? nullable;
			if (string.IsNullOrEmpty(textbox.Text))
			{
				return null;
			}
			int num;
			if (int.TryParse(textbox.Text, out num))
			{
				nullable = new int?(num);
			}
			else
			{
				nullable = null;
			}
			return nullable;
		}

		/// <summary>
		/// Parses with the current culture, so the decimal separator follows the machine settings.
		/// Empty or unparsable text returns null.
		/// </summary>
		public static decimal? GetDecimal(this TextBox textbox)
		{
			decimal? nullable;
			if (string.IsNullOrEmpty(textbox.Text))
			{
				return null;
			}
			decimal num;
			if (decimal.TryParse(textbox.Text, out num))
			{
				nullable = new decimal?(num);
			}
			else
			{
				nullable = null;
			}
			return nullable;
		}

		public static DateTime? GetValor(this DateTimePicker picker)
		{
			if (!picker.Checked)
			{
				return null;
			}
			return new DateTime?(picker.Value);
		}

		public static string GetDescription(this Enum value)
		{
			string str;
			if (value == null)
			{
				throw new ArgumentNullException("value");
			}
			str = value.ToString();
			// value must be a single named member; for a combined or undefined value GetField
			// returns null and the name is returned as is.
			FieldInfo field = value.GetType().GetField(str);
			if (field == null)
			{
				return str;
			}
			// Only the first DescriptionAttribute is used. Without one, the member name is
			// returned.
			DescriptionAttribute[] customAttributes = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
			if ((customAttributes == null ? false : customAttributes.Length > 0))
			{
				str = customAttributes[0].Description;
			}
			return str;
		}

		public static IList<KeyValuePair<Enum, string>> GetEnumList(this Type type)
		{
			IList<KeyValuePair<Enum, string>> enumDescriptions;
			if (type == null)
			{
				throw new ArgumentNullException("type");
			}
			enumDescriptions = new List<KeyValuePair<Enum, string>>();
			// Enum.GetValues throws ArgumentException when type is not an enum type.
			Array values = Enum.GetValues(type);
			foreach (Enum value in values)
			{
				enumDescriptions.Add(new KeyValuePair<Enum, string>(value, value.GetDescription()));
			}
			return enumDescriptions;
		}

		public static string ToString(this decimal? value, IFormatProvider formatProvider)
		{
			return (!value.HasValue ? "" : value.Value.ToString(formatProvider));
		}

		/// <summary>
		/// Taking an Action lets callers pass a lambda. Inside, action converts to Delegate, so the
		/// Control.BeginInvoke instance method is called; it queues the action on the control's UI
		/// thread without waiting.
		/// </summary>
		public static void BeginInvoke(this Control control, Action action)
		{
			control.BeginInvoke(action);
		}
	}
}

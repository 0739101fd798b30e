/*
 * Shows a dialog that lets the user pick one suffix from a list of Sufijo items and reports which
 * position was chosen. Mostrar builds the form and binds the list so each row shows its SUFIJO
 * code followed by its DETALLE. It can preselect a default code, shows the form modally, and
 * returns the dialog result together with the selected index. While the dialog is open, the Up and
 * Down keys move the selection no matter which control has focus.
 */
using Privenex.LibProcesoSelderix.Entidades;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Privenex.ProcesoSelderix
{
	public class ListBoxSufijos : Form
	{		
		private List<Sufijo> listaSufijos;

		private IContainer components;

		private Panel panel1;

		private Button botonCancelar;

		private Button botonOK;

		private Label messageText;

		private ListBox listBoxSufijos;

		private ListBoxSufijos(string mensaje, List<Sufijo> listaSufijos, string valorDefecto)
		{
			this.InitializeComponent();
			this.messageText.Text = mensaje;
			this.listaSufijos = listaSufijos;
			this.listBoxSufijos.DataSource = listaSufijos;
			this.listBoxSufijos.FormattingEnabled = true;
			this.listBoxSufijos.DisplayMember = "SUFIJO";
			this.listBoxSufijos.ValueMember = "SUFIJO";
			if (valorDefecto != "")
			{
				this.listBoxSufijos.SelectedValue = valorDefecto;
			}
			this.listBoxSufijos.Format += delegate(object s, ListControlConvertEventArgs e)
			{
				// Single throws unless exactly one item has the shown SUFIJO, so codes in the list
				// must be unique.
				Sufijo sufijo = listaSufijos.Where<Sufijo>(a => a.SUFIJO == (string) e.Value).Single<Sufijo>();
				e.Value = e.Value + " - " + sufijo.DETALLE;
			};
		}

		public static DialogResult Mostrar(string mensaje, List<Sufijo> listaSufijos, out int seleccion, string valorDefecto = "")
		{
			using (ListBoxSufijos listBoxInput = new ListBoxSufijos(mensaje, listaSufijos, valorDefecto))
			{
				DialogResult resultado = listBoxInput.ShowDialog();
				// This is read inside the using block, before the form is disposed. The index
				// follows listaSufijos order because that list is the DataSource.
				seleccion = listBoxInput.listBoxSufijos.SelectedIndex;
				return resultado;
			}
		}

		/// <summary>
		/// Up and Down are consumed here and kept within the list bounds. For example, Up at index
		/// 0 stays at 0.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
		{
			if (keyData == Keys.Up)
			{
				if (this.listBoxSufijos.SelectedIndex > 0)
				{
					this.listBoxSufijos.SelectedIndex--;
				}
				return true;
			}
			if (keyData == Keys.Down)
			{
				if (this.listBoxSufijos.SelectedIndex < this.listBoxSufijos.Items.Count - 1)
				{
					this.listBoxSufijos.SelectedIndex++;
				}
				return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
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
			this.panel1 = new Panel();
			this.listBoxSufijos = new ListBox();
			this.botonCancelar = new Button();
			this.botonOK = new Button();
			this.messageText = new Label();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			this.panel1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.panel1.Controls.Add(this.listBoxSufijos);
			this.panel1.Controls.Add(this.botonCancelar);
			this.panel1.Controls.Add(this.botonOK);
			this.panel1.Controls.Add(this.messageText);
			this.panel1.Location = new System.Drawing.Point(12, 12);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(314, 283);
			this.panel1.TabIndex = 0;
			this.listBoxSufijos.FormattingEnabled = true;
			this.listBoxSufijos.HorizontalScrollbar = true;
			this.listBoxSufijos.Location = new System.Drawing.Point(19, 35);
			this.listBoxSufijos.Name = "listBoxSufijos";
			this.listBoxSufijos.Size = new System.Drawing.Size(281, 199);
			this.listBoxSufijos.TabIndex = 12;
			this.botonCancelar.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.botonCancelar.CausesValidation = false;
			this.botonCancelar.DialogResult = DialogResult.Cancel;
			this.botonCancelar.Location = new System.Drawing.Point(19, 247);
			this.botonCancelar.Name = "botonCancelar";
			this.botonCancelar.Size = new System.Drawing.Size(75, 23);
			this.botonCancelar.TabIndex = 11;
			this.botonCancelar.Text = "Cancelar";
			this.botonCancelar.UseVisualStyleBackColor = true;
			this.botonOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.botonOK.DialogResult = DialogResult.OK;
			this.botonOK.Location = new System.Drawing.Point(225, 247);
			this.botonOK.Name = "botonOK";
			this.botonOK.Size = new System.Drawing.Size(75, 23);
			this.botonOK.TabIndex = 10;
			this.botonOK.Text = "Ingresar";
			this.botonOK.UseVisualStyleBackColor = true;
			this.messageText.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.messageText.Location = new System.Drawing.Point(19, 10);
			this.messageText.Name = "messageText";
			this.messageText.Size = new System.Drawing.Size(281, 21);
			this.messageText.TabIndex = 8;
			this.messageText.Text = "label1";
			this.messageText.TextAlign = ContentAlignment.MiddleCenter;
			base.AcceptButton = this.botonOK;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			base.CancelButton = this.botonCancelar;
			base.ClientSize = new Size(340, 310);
			base.Controls.Add(this.panel1);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "ListBoxSufijos";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Ingrese sufijo";
			this.panel1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}

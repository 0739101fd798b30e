/*
 * Text box that turns aqua while focused and restores its earlier back colour on leaving. Return
 * in a single-line box, or Down, moves to NextControl or the next tab stop and raises
 * EnterPresionado; Up moves to the previous tab stop. The numpad decimal key inserts the current
 * culture's separator, and Delete is handled here so that InvocarDeletePresionado runs after each
 * deletion.
 */
using Privenex.Zaltano4.DA;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Privenex.Zaltano4
{
    public class CustomTextBox : TextBoxConPlaceholder
    {
        #region Eventos

        public Control NextControl { get; set; }
        public event EventHandler EnterPresionado;

        #endregion

        /// <summary>
        /// Makes a nested call to OnLeave during base.OnLeave skip, so the colour is restored by
        /// the outer call only.
        /// </summary>
        private bool corriendoLeave = false;
        private Color colorTextbox;

        #region Metodos de control

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Saved on every enter so that OnLeave restores whatever colour was set before focus.
            colorTextbox = this.BackColor;
            this.BackColor = Color.Aqua;
        }
        protected override void OnLeave(EventArgs e)
        {
            if (!corriendoLeave)
            {
                corriendoLeave = true;
                base.OnLeave(e);
                this.BackColor = colorTextbox;
                corriendoLeave = false;
            }
        }

        protected override bool ProcessCmdKey(ref Message m, Keys keyData)
        {
            // && binds tighter than ||, so Down navigates even in a multiline box, while Return
            // there falls through to the base handling.
            if (keyData == Keys.Return && !Multiline || keyData == Keys.Down)
            {
                if (NextControl != null)
                    NextControl.Select();
                else
                    FindForm().SelectNextControl(this, true, true, true, true);
                EnterPresionado?.Invoke(this, EventArgs.Empty);
                return true;
            }
            else if (keyData == Keys.Up)
            {
                FindForm().SelectNextControl(this, forward: false, nested: true, wrap: true, tabStopOnly: true);
                return true;
            }
            else if (keyData == Keys.Decimal)
            {
                // With a comma separator, text "12" and the caret at 2 give "12," with the caret
                // at 3. When the box is read-only or the option is off, the key falls through to
                // the base.
                if (!ReadOnly && PonerSeparadorDecimal)
                {
                    // Separador decimal en la posición del cursor
                    int selectionStart = SelectionStart;
                    base.Text = base.Text.Substring(0, selectionStart) + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + base.Text.Substring(selectionStart);
                    base.SelectionStart = selectionStart + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.Length;
                    base.SelectionLength = 0;
                    return true;
                }
            }
            else if (keyData == Keys.Delete)
            {
                // Removes the selection, or the one character after the caret when nothing is
                // selected; at the end of the text the key falls through to the base.
                if (!ReadOnly && SelectionStart < Text.Length)
                {
                    int selectionStart = SelectionStart;
                    base.Text = base.Text.Remove(selectionStart, SelectionLength > 0 ? SelectionLength : 1);
                    // Puts the caret back where the deletion began once Text has been reassigned.
                    base.SelectionStart = selectionStart;
                    InvocarDeletePresionado();
                    return true;
                }
            }
            return base.ProcessCmdKey(ref m, keyData);
        }

        #endregion


        public bool PonerSeparadorDecimal { get; set; } = true;
    }
}

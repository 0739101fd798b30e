/*
 * Flat combo box in which Enter moves focus to the next tab stop on the whole form, wrapping at
 * the end, and focus is shown by an aqua background.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Privenex.Zaltano4
{
    public class CustomComboBox : ComboBox
    {
        public CustomComboBox()
        {
            this.FlatStyle = FlatStyle.Flat;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                this.FindForm().SelectNextControl(this, true, true, true, true);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Holds the back colour saved on entry and restored on leave, which relies on OnEnter
        /// running before OnLeave.
        /// </summary>
        Color colorComboBox;
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            colorComboBox = BackColor;
            BackColor = Color.Aqua;
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            BackColor = colorComboBox;
        }
    }
}

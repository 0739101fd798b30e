/*
 * Button that handles three keys itself. Enter raises Click and moves focus forward, while Up and
 * Down move focus backward or forward among the parent's tab stops, wrapping at the ends.
 */
using System;
using System.Windows.Forms;

namespace Privenex.Zaltano4
{
    class CustomButton : Button
    {
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                this.OnClick(EventArgs.Empty);
                this.Parent.SelectNextControl(this, true, true, true, true);
                // Returning true marks the key as handled, so base processing never sees it.
                return true;
            }
            else if (keyData == Keys.Up)
            {
                this.Parent.SelectNextControl(this, false, true, true, true);
                return true;
            }
            else if (keyData == Keys.Down)
            {
                this.Parent.SelectNextControl(this, true, true, true, true);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}

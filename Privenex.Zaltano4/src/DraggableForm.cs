/*
 * Makes a left mouse press on the form, or on a control directly in its Controls at load time,
 * release mouse capture and send a fixed message to the form's own handle through MetodosNativos.
 * Controls that are added later or nested deeper get no handler.
 */
using System.Windows.Forms;
using Privenex.Zaltano4.Forms;

namespace Privenex.Zaltano4
{
    public class DraggableForm : BaseForm
    {

        protected override void OnLoad(System.EventArgs e)
        {
            foreach (Control c in Controls)
            {
                c.MouseDown += new MouseEventHandler(Control_MouseDown);
            }
            base.OnLoad(e);
        }


        private void Drag(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MetodosNativos.ReleaseCapture();
                MetodosNativos.SendMessage(Handle, 0xA1, 0x2, 0);
            }
        }

        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            Drag(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Drag(e);
            base.OnMouseDown(e);
        }
    }
}

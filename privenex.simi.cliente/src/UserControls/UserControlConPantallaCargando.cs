using System.Drawing;
using System.Windows.Forms;

namespace privenex.simi.cliente.UserControls
{
    /// <summary>
    /// Control de un paso del envio a AFIP que, mientras espera la respuesta, tapa su contenido con un
    /// cartel "Cargando..." y no deja tocar los campos.
    /// </summary>
    public class UserControlConPantallaCargando : UserControl
    {
        private readonly Label pantallaCargando;

        public UserControlConPantallaCargando()
        {
            pantallaCargando = new Label
            {
                Text = "Cargando...",
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = SystemColors.Control,
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Visible = false
            };
            Controls.Add(pantallaCargando);
        }

        public void MostrarPantallaCargando()
        {
            pantallaCargando.Bounds = ClientRectangle;
            pantallaCargando.Visible = true;
            pantallaCargando.BringToFront();
            UseWaitCursor = true;
        }

        public void EsconderPantallaCargando()
        {
            pantallaCargando.Visible = false;
            UseWaitCursor = false;
        }
    }
}

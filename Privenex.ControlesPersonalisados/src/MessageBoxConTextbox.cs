using System;
using System.Drawing;
using System.Windows.Forms;

namespace Privenex.ControlesPersonalisados
{
    /// <summary>
    /// Mensaje con un cuadro de texto de solo lectura para el detalle (por ejemplo el texto de una excepción), que el
    /// usuario puede seleccionar y copiar.
    /// </summary>
    public class MessageBoxConTextbox : Form
    {
        protected readonly PictureBox pictureBoxIcono = new PictureBox();
        protected readonly Label lblMensaje = new Label();
        protected readonly TextBox textBox = new TextBox();
        protected readonly FlowLayoutPanel panelBotones = new FlowLayoutPanel();

        protected MessageBoxConTextbox(string mensaje, string contenidoTextbox, string titulo, MessageBoxIcon icono)
        {
            Text = titulo;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(422, 199);

            pictureBoxIcono.Location = new Point(12, 12);
            pictureBoxIcono.Size = new Size(48, 48);
            pictureBoxIcono.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBoxIcono.Image = ObtenerImagenDeIcono(icono);

            lblMensaje.Location = new Point(70, 12);
            lblMensaje.Size = new Size(340, 56);
            lblMensaje.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblMensaje.Text = mensaje;

            textBox.Location = new Point(12, 74);
            textBox.Size = new Size(398, 80);
            textBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textBox.Multiline = true;
            textBox.ReadOnly = true;
            textBox.ScrollBars = ScrollBars.Vertical;
            textBox.Text = contenidoTextbox;

            panelBotones.FlowDirection = FlowDirection.RightToLeft;
            panelBotones.Dock = DockStyle.Bottom;
            panelBotones.Height = 38;
            panelBotones.Padding = new Padding(6);

            Controls.Add(pictureBoxIcono);
            Controls.Add(lblMensaje);
            Controls.Add(textBox);
            Controls.Add(panelBotones);
        }

        protected Button AgregarBoton(string texto, DialogResult resultado)
        {
            var boton = new Button { Text = texto, DialogResult = resultado, Size = new Size(75, 23) };
            panelBotones.Controls.Add(boton);
            return boton;
        }

        /// <summary>
        /// Muestra el mensaje y espera a que el usuario lo cierre.
        /// </summary>
        public static void Mostrar(string Mensaje, string ContenidoTextbox, string Titulo, MessageBoxIcon Icono)
        {
            using (var form = new MessageBoxConTextbox(Mensaje, ContenidoTextbox, Titulo, Icono))
            {
                form.AcceptButton = form.AgregarBoton("Aceptar", DialogResult.OK);
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Error y Stop equivalen a Hand, Information a Asterisk y Warning a Exclamation; None no muestra imagen.
        /// </summary>
        private static Bitmap ObtenerImagenDeIcono(MessageBoxIcon icono)
        {
            switch (icono)
            {
                case MessageBoxIcon.Hand:
                    return SystemIcons.Error.ToBitmap();
                case MessageBoxIcon.Asterisk:
                    return SystemIcons.Information.ToBitmap();
                case MessageBoxIcon.Question:
                    return SystemIcons.Question.ToBitmap();
                case MessageBoxIcon.Exclamation:
                    return SystemIcons.Warning.ToBitmap();
                default:
                    return null;
            }
        }
    }

    /// <summary>
    /// Pregunta de sí o no con el detalle en un cuadro de texto.
    /// </summary>
    public class MessageBoxSiNoConTextbox : MessageBoxConTextbox
    {
        private MessageBoxSiNoConTextbox(string mensaje, string contenidoTextbox, string titulo, MessageBoxIcon icono)
            : base(mensaje, contenidoTextbox, titulo, icono)
        {
        }

        /// <summary>
        /// Devuelve Yes o No; cerrar la ventana equivale a No.
        /// </summary>
        public static DialogResult Mostrar(string Mensaje, string ContenidoTextbox, string Titulo, MessageBoxIcon Icono)
        {
            using (var form = new MessageBoxSiNoConTextbox(Mensaje, ContenidoTextbox, Titulo, Icono))
            {
                form.CancelButton = form.AgregarBoton("No", DialogResult.No);
                form.AgregarBoton("Sí", DialogResult.Yes);
                return form.ShowDialog() == DialogResult.Yes ? DialogResult.Yes : DialogResult.No;
            }
        }
    }
}

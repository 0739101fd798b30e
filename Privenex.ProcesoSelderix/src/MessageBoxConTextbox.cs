/*
 * Shows a modal message dialog with a read-only multiline text box under the message, so longer
 * content can be shown and selected. Both Mostrar overloads build the form, set the title, message
 * and text box content, and pick a system icon image from the MessageBoxIcon value. Each then
 * shows the form modally and disposes it once it closes. The Aceptar button is also the accept
 * button, and it ends the dialog with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Privenex.ProcesoSelderix
{
    public class MessageBoxConTextbox : Form
    {

        private IContainer components;

        private PictureBox pictureBoxIcono;

        private Button btnAceptar;

        private Label lblMensaje;

        private TextBox textBox;

        private FlowLayoutPanel flowLayoutPanel1;

        private MessageBoxConTextbox(string mensaje, string contenidoTextbox, string titulo, MessageBoxIcon icono, Control padre = null)
        {
            this.InitializeComponent();
            this.Text = titulo;
            this.lblMensaje.Text = mensaje;
            this.textBox.Text = contenidoTextbox;
            this.pictureBoxIcono.Image = ObtenerImagenDeIcono(icono);
        }
        
        public static void Mostrar(string Mensaje, string ContenidoTextbox, string Titulo, MessageBoxIcon Icono)
        {
            using (MessageBoxConTextbox messageBoxConTextbox = new MessageBoxConTextbox(Mensaje, ContenidoTextbox, Titulo, Icono, null))
            {
                messageBoxConTextbox.ShowDialog();
            }
        }

        public static void Mostrar(Control Padre, string Mensaje, string ContenidoTextbox, string Titulo, MessageBoxIcon Icono)
        {
            using (MessageBoxConTextbox messageBoxConTextbox = new MessageBoxConTextbox(Mensaje, ContenidoTextbox, Titulo, Icono, Padre))
            {
                messageBoxConTextbox.ShowDialog();
            }
        }

        /// <summary>
        /// Maps the four icon kinds to system icon bitmaps. Error, Stop, Information and Warning
        /// share values with Hand, Asterisk and Exclamation, so they fall into the same cases. None
        /// and any other value return null, which leaves the picture box empty.
        /// </summary>
        private static Bitmap ObtenerImagenDeIcono(MessageBoxIcon icono)
        {
            Bitmap image;
            switch (icono)
            {
                case MessageBoxIcon.Hand:
                    image = SystemIcons.Error.ToBitmap();
                    break;
                case System.Windows.Forms.MessageBoxIcon.Asterisk:
                    image = SystemIcons.Information.ToBitmap();
                    break;
                case System.Windows.Forms.MessageBoxIcon.Question:
                    image = SystemIcons.Question.ToBitmap();
                    break;
                case MessageBoxIcon.Exclamation:
                    image = SystemIcons.Warning.ToBitmap();
                    break;
                default:
                    image = null;
                    break;
            }
            return image;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so ShowDialog returns OK.
            base.DialogResult = DialogResult.OK;
        }

        private void MessageBoxConTextbox_Load(object sender, EventArgs e)
        {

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
            this.pictureBoxIcono = new PictureBox();
            this.btnAceptar = new Button();
            this.lblMensaje = new Label();
            this.textBox = new TextBox();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            ((ISupportInitialize)this.pictureBoxIcono).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            base.SuspendLayout();
            this.pictureBoxIcono.Location = new Point(12, 12);
            this.pictureBoxIcono.Name = "pictureBoxIcono";
            this.pictureBoxIcono.Size = new Size(96, 48);
            this.pictureBoxIcono.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBoxIcono.TabIndex = 0;
            this.pictureBoxIcono.TabStop = false;
            this.btnAceptar.Anchor = AnchorStyles.Bottom;
            this.btnAceptar.Location = new Point(170, 164);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(75, 23);
            this.btnAceptar.TabIndex = 1;
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            this.lblMensaje.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.flowLayoutPanel1.SetFlowBreak(this.lblMensaje, true);
            this.lblMensaje.Location = new Point(3, 0);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new Size(291, 56);
            this.lblMensaje.TabIndex = 2;
            this.lblMensaje.Text = "label1";
            this.textBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.textBox.Location = new Point(15, 74);
            this.textBox.Multiline = true;
            this.textBox.Name = "textBox";
            this.textBox.ReadOnly = true;
            this.textBox.Size = new Size(398, 87);
            this.textBox.TabIndex = 3;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.lblMensaje);
            this.flowLayoutPanel1.Location = new Point(116, 12);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(297, 56);
            this.flowLayoutPanel1.TabIndex = 4;
            base.AcceptButton = this.btnAceptar;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(422, 199);
            base.Controls.Add(this.flowLayoutPanel1);
            base.Controls.Add(this.textBox);
            base.Controls.Add(this.btnAceptar);
            base.Controls.Add(this.pictureBoxIcono);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "MessageBoxConTextbox";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "MessageBoxConTextbox";
            base.Load += new EventHandler(this.MessageBoxConTextbox_Load);
            ((ISupportInitialize)this.pictureBoxIcono).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

    }
}

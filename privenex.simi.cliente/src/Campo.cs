using System.Diagnostics;
using System.Windows.Forms;

namespace privenex.simi.cliente
{
    /// <summary>
    /// Campo de carga: etiqueta a la izquierda y caja de texto a la derecha. Enter en la caja (de una
    /// sola linea) dispara EventoEnter con el campo como sender.
    /// </summary>
    [DebuggerDisplay("TextoLabel = {TextoLabel}")]
    public class Campo : UserControl
    {
        private const int AlturaLinea = 23;
        private const int AlturaMultilinea = 60;

        private TextBox txtCampo;
        private Label lblCampo;

        public event KeyEventHandler EventoEnter;

        public Campo()
        {
            InitializeComponent();
        }

        public Campo(string textoLabel)
            : this()
        {
            TextoLabel = textoLabel;
        }

        public string TextoLabel
        {
            get { return lblCampo.Text; }
            set { lblCampo.Text = value; }
        }

        public string TextoTextBox
        {
            get { return txtCampo.Text; }
            set { txtCampo.Text = value; }
        }

        /// <summary>
        /// Caja de varias lineas (con barra de desplazamiento), de AlturaMultilinea pixeles.
        /// </summary>
        public bool Multilinea
        {
            get { return txtCampo.Multiline; }
            set
            {
                txtCampo.Multiline = value;
                txtCampo.ScrollBars = value ? ScrollBars.Vertical : ScrollBars.None;
                txtCampo.Height = Altura;
                this.Height = Altura;
            }
        }

        public bool SoloLectura
        {
            get { return txtCampo.ReadOnly; }
            set { txtCampo.ReadOnly = value; }
        }

        /// <summary>
        /// Alto que necesita el campo: una linea o varias.
        /// </summary>
        public int Altura
        {
            get { return txtCampo.Multiline ? AlturaMultilinea : AlturaLinea; }
        }

        private void txtCampo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && !txtCampo.Multiline && EventoEnter != null)
            {
                e.SuppressKeyPress = true;
                EventoEnter(this, e);
            }
        }

        protected override void OnEnter(System.EventArgs e)
        {
            base.OnEnter(e);
            txtCampo.Select();
        }

        private void InitializeComponent()
        {
            this.txtCampo = new TextBox();
            this.lblCampo = new Label();
            this.SuspendLayout();
            this.lblCampo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblCampo.Location = new System.Drawing.Point(3, 0);
            this.lblCampo.Name = "lblCampo";
            this.lblCampo.Size = new System.Drawing.Size(92, AlturaLinea);
            this.lblCampo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtCampo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtCampo.Location = new System.Drawing.Point(101, 0);
            this.txtCampo.Name = "txtCampo";
            this.txtCampo.Size = new System.Drawing.Size(215, 20);
            this.txtCampo.TabIndex = 0;
            this.txtCampo.KeyDown += new KeyEventHandler(this.txtCampo_KeyDown);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblCampo);
            this.Controls.Add(this.txtCampo);
            this.Name = "Campo";
            this.Size = new System.Drawing.Size(317, AlturaLinea);
            this.ResumeLayout(false);
        }
    }
}

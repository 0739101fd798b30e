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

        private TextBox textBox1;
        private Label label1;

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
            get { return label1.Text; }
            set { label1.Text = value; }
        }

        public string TextoTextBox
        {
            get { return textBox1.Text; }
            set { textBox1.Text = value; }
        }

        /// <summary>
        /// Caja de varias lineas (con barra de desplazamiento), de AlturaMultilinea pixeles.
        /// </summary>
        public bool Multilinea
        {
            get { return textBox1.Multiline; }
            set
            {
                textBox1.Multiline = value;
                textBox1.ScrollBars = value ? ScrollBars.Vertical : ScrollBars.None;
                textBox1.Height = Altura;
                this.Height = Altura;
            }
        }

        public bool SoloLectura
        {
            get { return textBox1.ReadOnly; }
            set { textBox1.ReadOnly = value; }
        }

        /// <summary>
        /// Alto que necesita el campo: una linea o varias.
        /// </summary>
        public int Altura
        {
            get { return textBox1.Multiline ? AlturaMultilinea : AlturaLinea; }
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && !textBox1.Multiline && EventoEnter != null)
            {
                e.SuppressKeyPress = true;
                EventoEnter(this, e);
            }
        }

        protected override void OnEnter(System.EventArgs e)
        {
            base.OnEnter(e);
            textBox1.Select();
        }

        private void InitializeComponent()
        {
            this.textBox1 = new TextBox();
            this.label1 = new Label();
            this.SuspendLayout();
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, AlturaLinea);
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox1.Location = new System.Drawing.Point(101, 0);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(215, 20);
            this.textBox1.TabIndex = 0;
            this.textBox1.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Name = "Campo";
            this.Size = new System.Drawing.Size(317, AlturaLinea);
            this.ResumeLayout(false);
        }
    }
}

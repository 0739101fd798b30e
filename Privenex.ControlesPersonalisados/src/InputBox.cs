using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Privenex.ControlesPersonalisados
{
    /// <summary>
    /// Ventana con un mensaje, un cuadro de texto y los botones Aceptar y Cancelar. Base de los ingresos de un valor.
    /// Las derivadas validan en el Click de Aceptar y lo rechazan poniendo DialogResult en None; la ventana se cierra con
    /// OK recién después de esos manejadores (bajo Mono, el DialogResult del botón la cerraría antes).
    /// </summary>
    public class InputBox : Form
    {
        private readonly Label lblMensaje = new Label();

        protected InputBox(string titulo, string mensaje)
        {
            Text = titulo;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(340, 110);

            lblMensaje.Location = new Point(12, 9);
            lblMensaje.Size = new Size(316, 32);
            lblMensaje.Text = mensaje;
            TextBox = new TextBox { Location = new Point(12, 44), Size = new Size(316, 20) };
            BotonOk = new Button { Text = "Aceptar", Location = new Point(172, 76), Size = new Size(75, 23) };
            BotonCancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, Location = new Point(253, 76), Size = new Size(75, 23), CausesValidation = false };

            Controls.Add(lblMensaje);
            Controls.Add(TextBox);
            Controls.Add(BotonOk);
            Controls.Add(BotonCancelar);
            AcceptButton = BotonOk;
            CancelButton = BotonCancelar;
            BotonOk.Click += (s, e) => datosValidos = true;
            Load += (s, e) => BotonOk.Click += (s2, e2) =>
            {
                if (datosValidos)
                    base.DialogResult = DialogResult.OK;
            };
        }

        private bool datosValidos;

        public new DialogResult DialogResult
        {
            get { return base.DialogResult; }
            set { datosValidos &= value != DialogResult.None; base.DialogResult = value; }
        }

        public TextBox TextBox { get; }
        public Button BotonOk { get; }
        protected Button BotonCancelar { get; }
    }

    /// <summary>
    /// Ingreso de un valor que no puede quedar vacío: Aceptar con el cuadro vacío muestra el mensaje de requerido.
    /// </summary>
    public class InputBoxRequerido : InputBox
    {
        private readonly ErrorProvider errorProvider = new ErrorProvider();
        private readonly string mensajeRequerido;

        private InputBoxRequerido(string titulo, string mensaje, string mensajeRequerido) : base(titulo, mensaje)
        {
            this.mensajeRequerido = mensajeRequerido;
            BotonOk.Click += BotonOk_Click;
        }

        private void BotonOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(TextBox.Text))
            {
                errorProvider.SetError(TextBox, mensajeRequerido);
                DialogResult = DialogResult.None;
            }
            else
            {
                errorProvider.SetError(TextBox, "");
            }
        }

        public static DialogResult Mostrar(string titulo, string mensaje, out string cadenaIngresada)
        {
            return Mostrar(titulo, mensaje, "", "Debe ingresar un valor", out cadenaIngresada);
        }

        /// <summary>
        /// Devuelve OK con el texto ingresado (sin espacios al principio ni al final) o Cancel.
        /// </summary>
        public static DialogResult Mostrar(string titulo, string mensaje, string valorDefecto, string mensajeRequerido, out string cadenaIngresada)
        {
            using (var form = new InputBoxRequerido(titulo, mensaje, mensajeRequerido))
            {
                form.TextBox.Text = valorDefecto;
                var resultado = form.ShowDialog();
                cadenaIngresada = resultado == DialogResult.OK ? form.TextBox.Text.Trim() : null;
                return resultado;
            }
        }
    }

    /// <summary>
    /// Ingreso del código de un país (los tres dígitos de la tabla de países).
    /// </summary>
    public class IngresoPais : InputBox
    {
        private readonly ErrorProvider errorProvider = new ErrorProvider();

        private IngresoPais() : base("Ingreso de país", "Ingrese el código del país")
        {
            TextBox.MaxLength = 3;
            BotonOk.Click += (s, e) =>
            {
                var codigo = TextBox.Text.Trim();
                if (codigo.Length == 0 || !int.TryParse(codigo, out _))
                {
                    errorProvider.SetError(TextBox, "El código del país debe ser numérico");
                    DialogResult = DialogResult.None;
                }
            };
        }

        public static DialogResult Mostrar(out string codigoPais)
        {
            using (var form = new IngresoPais())
            {
                var resultado = form.ShowDialog();
                codigoPais = resultado == DialogResult.OK ? form.TextBox.Text.Trim() : null;
                return resultado;
            }
        }
    }

    /// <summary>
    /// Ingreso del texto a buscar.
    /// </summary>
    public class IngresoCriterioBusqueda : InputBox
    {
        private IngresoCriterioBusqueda() : base("Búsqueda", "Ingrese el criterio de búsqueda")
        {
        }

        public static DialogResult Mostrar(Form padre, out string criterio)
        {
            using (var form = new IngresoCriterioBusqueda())
            {
                var resultado = padre == null ? form.ShowDialog() : form.ShowDialog(padre);
                criterio = resultado == DialogResult.OK ? form.TextBox.Text.Trim() : null;
                return resultado;
            }
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace Privenex.ProcesoEvritra
{
    /// <summary>
    /// Base de los diálogos de ingreso de datos: una fila por campo (etiqueta y control) y los botones Aceptar y
    /// Cancelar. Las derivadas validan en el Click de Aceptar con Validar; el diálogo se cierra con OK recién después de
    /// esos manejadores y sólo si ninguna validación falló (bajo Mono, el DialogResult del botón lo cerraría antes).
    /// </summary>
    public class FormIngreso : Form
    {
        protected readonly TableLayoutPanel tabla = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true, Padding = new Padding(10) };
        protected readonly Button botonOK = new Button { Name = "botonOK", Text = "Aceptar" };
        protected readonly Button botonCancelar = new Button { Name = "botonCancelar", Text = "Cancelar", DialogResult = DialogResult.Cancel, CausesValidation = false };
        protected readonly ErrorProvider errorProvider = new ErrorProvider();
        private bool datosValidos;

        protected FormIngreso(string titulo)
        {
            Text = titulo;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            AcceptButton = botonOK;
            CancelButton = botonCancelar;
            Controls.Add(tabla);
            botonOK.Click += (s, e) => datosValidos = true;
            Load += (s, e) =>
            {
                botonOK.Click += (s2, e2) =>
                {
                    if (datosValidos)
                        DialogResult = DialogResult.OK;
                };
                var botones = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
                botones.Controls.AddRange(new Control[] { botonCancelar, botonOK });
                tabla.Controls.Add(botones, 1, tabla.RowCount++);
            };
        }

        protected T Campo<T>(string nombre, string etiqueta, T control) where T : Control
        {
            control.Name = nombre;
            if (control is TextBox)
            {
                control.Width = 300;
            }
            tabla.Controls.Add(new Label { Text = etiqueta, AutoSize = true, Anchor = AnchorStyles.Left }, 0, tabla.RowCount);
            tabla.Controls.Add(control, 1, tabla.RowCount++);
            return control;
        }

        /// <summary>
        /// Marca el control con el error (o lo limpia con error vacío) y devuelve si está bien.
        /// </summary>
        protected bool Validar(Control control, string error)
        {
            errorProvider.SetError(control, error);
            if (error != "")
            {
                datosValidos = false;
            }
            return error == "";
        }

        protected static string Requerido(TextBox textBox, string mensaje)
        {
            return string.IsNullOrWhiteSpace(textBox.Text) ? mensaje : "";
        }
    }
}

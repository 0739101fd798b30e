using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Privenex.LibreriaProcesoEvritra;

namespace Privenex.ControlesPersonalisados
{
    /// <summary>
    /// Ficha de un artículo, de solo lectura con el botón Cerrar. Las ventanas derivadas habilitan la edición de país,
    /// posición, sufijos y cantidad estadística y muestran Aceptar/Cancelar. Está aquí y no en
    /// Privenex.ControlesPersonalisados.dll porque muestra un ArticuloLN de Privenex.LibreriaProcesoEvritra.
    /// </summary>
    public class FormArticuloBase : Form
    {
        protected Button botonCerrar = new Button { Text = "Cerrar", DialogResult = DialogResult.Cancel };
        protected Button botonCancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, CausesValidation = false, Visible = false };
        protected Button botonOK = new Button { Text = "Aceptar", DialogResult = DialogResult.OK, Visible = false };
        protected Button botonReingresarSufijos = new Button { Text = "Reingresar sufijos", AutoSize = true, Visible = false };
        protected ComboBox comboBoxPaisOrigen = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Enabled = false, Width = 250 };
        protected TextBox textBoxNCM = new TextBox { ReadOnly = true, Width = 250 };
        protected TextBox textBoxSufijos = new TextBox { ReadOnly = true, Width = 250 };
        protected TextBox textBoxCantidadEstadistica = new TextBox { ReadOnly = true, Width = 250 };
        protected TextBox textBoxUnidadEstadistica = new TextBox { ReadOnly = true, Width = 250 };
        protected TextBox textBoxUnidadEspecifica = new TextBox { ReadOnly = true, Width = 250 };

        private readonly TableLayoutPanel tabla = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true, Padding = new Padding(10) };

        public FormArticuloBase(ArticuloLN articulo)
        {
            Text = "Artículo " + articulo.ArticuloNro + " - línea " + articulo.LineaNro;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            CancelButton = botonCerrar;

            Campo("Artículo", Solo(articulo.ArticuloNro));
            Campo("Descripción", Solo(articulo.Descripcion));
            Campo("Cantidad", Solo(articulo.Cantidad.ToString(CultureInfo.CurrentCulture) + " " + articulo.UnidadDeclarada));
            Campo("Unitario", Solo(articulo.Unitario.ToString(CultureInfo.CurrentCulture)));
            Campo("Total", Solo(articulo.Total.ToString(CultureInfo.CurrentCulture)));
            Campo("País de origen", comboBoxPaisOrigen);
            Campo("Posición (F6 busca)", textBoxNCM);
            Campo("Sufijos", textBoxSufijos);
            Campo("Cantidad estadística", textBoxCantidadEstadistica);
            Campo("Unidad estadística", textBoxUnidadEstadistica);
            Campo("Unidad específica", textBoxUnidadEspecifica);
            var botones = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            botones.Controls.AddRange(new Control[] { botonCerrar, botonOK, botonCancelar, botonReingresarSufijos });
            tabla.Controls.Add(botones, 1, tabla.RowCount++);
            Controls.Add(tabla);

            comboBoxPaisOrigen.DisplayMember = "descripcion";
            comboBoxPaisOrigen.ValueMember = "id";
            comboBoxPaisOrigen.DataSource = AccesoDatos.BuscarPaises();
            comboBoxPaisOrigen.BindingContext = BindingContext;
            comboBoxPaisOrigen.SelectedValue = articulo.PaisOrigen ?? "";
            textBoxNCM.Text = articulo.NCMActual;
            textBoxSufijos.Text = articulo.Sufijos;
            textBoxCantidadEstadistica.Text = articulo.CantidadEstadistica?.ToString(CultureInfo.CurrentCulture);
            textBoxUnidadEstadistica.Text = articulo.UnidadEstadistica;
            textBoxUnidadEspecifica.Text = articulo.UnidadEspecifica;
        }

        private static TextBox Solo(string texto)
        {
            return new TextBox { ReadOnly = true, Width = 250, Text = texto };
        }

        private void Campo(string etiqueta, Control control)
        {
            tabla.Controls.Add(new Label { Text = etiqueta, AutoSize = true, Anchor = AnchorStyles.Left }, 0, tabla.RowCount);
            tabla.Controls.Add(control, 1, tabla.RowCount++);
        }
    }
}

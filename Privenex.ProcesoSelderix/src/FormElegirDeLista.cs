using System.Collections;
using System.Windows.Forms;

namespace Privenex.ProcesoSelderix
{
    /// <summary>
    /// Dialogo que pide elegir un valor de una lista (codigo de Zaltano para un codigo de Selderix).
    /// </summary>
    public class FormElegirDeLista : Form
    {
        protected readonly ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 380 };

        public FormElegirDeLista(string titulo, string mensaje, IList lista, string display, string valor)
        {
            combo.DisplayMember = display;
            combo.ValueMember = valor;
            combo.DataSource = lista;
            var aceptar = new Button { Text = "Aceptar", DialogResult = DialogResult.OK, AutoSize = true };
            var cancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, AutoSize = true };
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            panel.Controls.Add(new Label { Text = mensaje, AutoSize = true, MaximumSize = new System.Drawing.Size(380, 0) });
            panel.Controls.Add(combo);
            panel.Controls.Add(ControlesComunes.Barra(DockStyle.None, aceptar, cancelar));
            Controls.Add(panel);
            AcceptButton = aceptar;
            CancelButton = cancelar;
            Text = titulo;
            Size = new System.Drawing.Size(420, 190);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
        }

        public string ValorElegido
        {
            get { return combo.SelectedValue as string; }
        }
    }
}

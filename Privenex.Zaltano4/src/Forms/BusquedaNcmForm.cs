using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.ResultadoApi;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Búsqueda de una posición arancelaria por posición o descripción entre los tipos indicados; Enter o doble clic en la
    /// grilla la eligen.
    /// </summary>
    public class BusquedaNcmForm : BaseForm
    {
        private readonly TipoNcm[] tipos;
        private readonly TextBox txtPosicion, txtDescripcion;
        private readonly DataGridView grilla = Dialogos.Grilla(typeof(ResultadoBusquedaNcm), false, "Posicion:Posición", "Descripcion:Descripción");

        private BusquedaNcmForm(TipoNcm[] tipos, string texto)
        {
            this.tipos = tipos;
            Text = "Búsqueda de posición arancelaria";
            ClientSize = new Size(720, 420);
            StartPosition = FormStartPosition.CenterScreen;
            var filtros = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            filtros.Controls.Add(new Label { Text = "Posición", AutoSize = true, Margin = new Padding(3, 8, 3, 3) });
            filtros.Controls.Add(txtPosicion = new TextBox { Text = texto?.Trim() ?? "", Width = 160 });
            filtros.Controls.Add(new Label { Text = "Descripción", AutoSize = true, Margin = new Padding(3, 8, 3, 3) });
            filtros.Controls.Add(txtDescripcion = new TextBox { Width = 260 });
            var buscar = new Button { Text = "Buscar", AutoSize = true };
            buscar.Click += (s, e) => Buscar();
            filtros.Controls.Add(buscar);
            Controls.Add(grilla);
            Controls.Add(filtros);
            var botones = Dialogos.PanelBotones(this);
            botones.Boton("Cancelar", null).DialogResult = DialogResult.Cancel;
            botones.Boton("Aceptar", Aceptar);
            AcceptButton = buscar;
            grilla.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Aceptar(); };
            grilla.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return) { e.Handled = true; Aceptar(); } };
        }

        private void Aceptar()
        {
            if (grilla.Seleccionado<ResultadoBusquedaNcm>() != null)
                DialogResult = DialogResult.OK;
        }

        private async void Buscar()
        {
            await Util.Try(async () =>
            {
                grilla.DataSource = await this.EjecutarConProgressDialog("Buscando posiciones...",
                    Program.GetMongoDA().BuscarNcms(txtPosicion.Text.Trim(), txtDescripcion.Text.Trim(), false, tipos));
                grilla.Focus();
            }, "Error al buscar posiciones");
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (txtPosicion.Text.Length > 0)
                Buscar();
        }

        public static (DialogResult, string ncm) Mostrar(TipoNcm[] tipos, string texto)
        {
            using (var form = new BusquedaNcmForm(tipos, texto))
            {
                var resultado = form.ShowDialog();
                return resultado == DialogResult.OK ? (resultado, form.grilla.Seleccionado<ResultadoBusquedaNcm>().Posicion) : (resultado, null);
            }
        }
    }
}

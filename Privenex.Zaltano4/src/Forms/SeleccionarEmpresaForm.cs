using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Elección de la empresa entre las autorizadas del usuario (<see cref="Usuario.ObtenerDatosEmpresasAutorizadas"/>);
    /// la marcada por defecto queda seleccionada.
    /// </summary>
    public partial class SeleccionarEmpresaForm : BaseForm
    {
        private readonly ListBox listEmpresas = new ListBox { Name = "listEmpresas", Dock = DockStyle.Fill, DisplayMember = nameof(Empresa.Nombre) };
        private readonly Button btnAceptar = new Button { Name = "btnAceptar", Text = "Aceptar", Dock = DockStyle.Bottom, Height = 30 };

        private SeleccionarEmpresaForm()
        {
            Name = "SeleccionarEmpresaForm";
            Text = "Seleccionar empresa";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 220);
            Controls.Add(listEmpresas);
            Controls.Add(btnAceptar);
            AcceptButton = btnAceptar;
            btnAceptar.Click += (s, e) => Aceptar();
            listEmpresas.DoubleClick += (s, e) => Aceptar();
            Load += SeleccionarEmpresaForm_Load;
        }

        public static (DialogResult Resultado, string Empresa) Mostrar()
        {
            using (var form = new SeleccionarEmpresaForm())
            {
                var resultado = form.ShowDialog();
                return (resultado, (form.listEmpresas.SelectedItem as Empresa)?.CUIT);
            }
        }

        private async void SeleccionarEmpresaForm_Load(object sender, EventArgs e)
        {
            await Util.Try(async () =>
            {
                var empresas = await this.EjecutarConProgressDialog("Cargando empresas...", Program.UsuarioActual.ObtenerDatosEmpresasAutorizadas());
                listEmpresas.DataSource = empresas;
                listEmpresas.SelectedItem = empresas.FirstOrDefault(em => em.PorDefecto) ?? empresas.FirstOrDefault();
                listEmpresas.Select();
            }, "Error al cargar las empresas del usuario", () => DialogResult = DialogResult.Cancel);
        }

        private void Aceptar()
        {
            if (listEmpresas.SelectedItem is Empresa)
                DialogResult = DialogResult.OK;
        }
    }
}

using System;
using System.Linq;
using System.Windows.Forms;
using Privenex.LibProcesoSelderix;
using Privenex.LibProcesoSelderix.Entidades;
using Privenex.LibWebServiceSelderix;

namespace Privenex.ProcesoSelderix
{
    /// <summary>
    /// Lista los XML recibidos de Selderix (web service, de a una pagina) para elegir el que se
    /// importa, con el interno y el catalogo de la nueva operacion.
    /// </summary>
    public class FormCrearOperacionWebService : Form
    {
        private readonly DataGridView grilla = ControlesComunes.Grilla();
        private readonly CheckBox chkSoloPendientes = new CheckBox { Text = "Solo pendientes", Checked = true, AutoSize = true };
        private readonly ComboBox cmbTipo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 110 };
        private readonly TextBox txtNroFactura = new TextBox { Width = 120 };
        private readonly Label lblPagina = ControlesComunes.Etiqueta("");
        private readonly TextBox txtInterno = new TextBox { Width = 100 };
        private readonly ComboBox cmbCatalogo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250, DisplayMember = "descripcionConId", ValueMember = "idcatalogo" };
        private int pagina = 1;
        private int totalPaginas = 1;

        private FormCrearOperacionWebService()
        {
            cmbTipo.Items.Add("Todos");
            cmbTipo.Items.AddRange(Enum.GetNames(typeof(TipoXML)));
            cmbTipo.SelectedIndex = 0;
            var aceptar = ControlesComunes.Boton("Crear operacion", btnAceptar_Click);
            Controls.Add(grilla);
            Controls.Add(ControlesComunes.Barra(DockStyle.Top, chkSoloPendientes, ControlesComunes.Etiqueta("Tipo"), cmbTipo,
                ControlesComunes.Etiqueta("Nro. Factura"), txtNroFactura, ControlesComunes.Boton("Buscar", (s, e) => { pagina = 1; Buscar(); }),
                ControlesComunes.Boton("<", (s, e) => { if (pagina > 1) { pagina--; Buscar(); } }), lblPagina,
                ControlesComunes.Boton(">", (s, e) => { if (pagina < totalPaginas) { pagina++; Buscar(); } })));
            Controls.Add(ControlesComunes.Barra(DockStyle.Bottom, ControlesComunes.Etiqueta("Interno"), txtInterno,
                ControlesComunes.Etiqueta("Catalogo"), cmbCatalogo, aceptar,
                new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, AutoSize = true }));
            Text = "Consultar operaciones de Selderix";
            Size = new System.Drawing.Size(900, 500);
            StartPosition = FormStartPosition.CenterParent;
            Load += (s, e) =>
            {
                ControlesComunes.CargarCatalogos(cmbCatalogo);
                Buscar();
            };
        }

        public static DialogResult Mostrar(out int idXml, out string interno, out string catalogo)
        {
            using (var form = new FormCrearOperacionWebService())
            {
                var resultado = form.ShowDialog();
                idXml = form.grilla.SelectedRows.Count > 0 ? ((InfoXML)form.grilla.SelectedRows[0].DataBoundItem).Id : 0;
                interno = form.txtInterno.Text.Trim();
                catalogo = form.cmbCatalogo.SelectedValue as string ?? "";
                return resultado;
            }
        }

        private void Buscar()
        {
            try
            {
                TipoXML? tipo = cmbTipo.SelectedIndex > 0 ? (TipoXML?)Enum.Parse(typeof(TipoXML), (string)cmbTipo.SelectedItem) : null;
                var nroFactura = string.IsNullOrWhiteSpace(txtNroFactura.Text) ? null : txtNroFactura.Text.Trim();
                var resultado = WebServices.ObtenerInfoXmls(pagina, chkSoloPendientes.Checked, tipo, nroFactura);
                totalPaginas = Math.Max(1, (resultado.TotalElementos + ConstantesWebService.ElementosPorPagina - 1) / ConstantesWebService.ElementosPorPagina);
                lblPagina.Text = pagina + " / " + totalPaginas;
                grilla.DataSource = resultado.ElementosEnPagina;
            }
            catch (Exception ex)
            {
                Program.log.Error("Hubo un error al conectarse con el web service", ex);
                MessageBoxConTextbox.Mostrar("Hubo un error al conectarse con el web service", ex.Message, "Error", MessageBoxIcon.Error);
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (grilla.SelectedRows.Count == 0 || string.IsNullOrWhiteSpace(txtInterno.Text))
            {
                MessageBox.Show("Elija un XML e ingrese el interno", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}

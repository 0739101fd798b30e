using System;
using System.Windows.Forms;
using Privenex.LibWebServiceEvritra;
using Privenex.LibreriaProcesoEvritra;

namespace Privenex.ProcesoEvritra
{
    /// <summary>
    /// Elección de un XML recibido por el web service de Evritra (filtrable por documento de transporte y factura, de a
    /// páginas) y de los datos de la operación: interno de JBA, catálogo y oficialización.
    /// </summary>
    public class FormCrearOperacionWebService : FormIngreso
    {
        private readonly TextBox textBoxDocTransporte, textBoxFactura, textBoxInterno, textBoxCatalogo, textBoxOficializacion;
        private readonly CheckBox checkSoloPendientes;
        private readonly DataGridView grillaXml = new DataGridView
        {
            Width = 600, Height = 250, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };
        private readonly Label lblPagina = new Label { AutoSize = true };
        private int pagina = 1;
        private int totalPaginas = 1;

        private FormCrearOperacionWebService() : base("Crear operación desde web service")
        {
            textBoxDocTransporte = Campo("textBoxDocTransporte", "Doc. de transporte", new TextBox());
            textBoxFactura = Campo("textBoxFactura", "Factura", new TextBox());
            checkSoloPendientes = Campo("checkSoloPendientes", "", new CheckBox { Text = "Solo pendientes", Checked = true, AutoSize = true });
            var botonBuscar = Campo("botonBuscar", "", new Button { Text = "Buscar", AutoSize = true });
            Campo("grillaXml", "XML recibidos", grillaXml);
            var paginas = Campo("paginas", "", new FlowLayoutPanel { AutoSize = true });
            var botonAnterior = new Button { Text = "<", Width = 30 };
            var botonSiguiente = new Button { Text = ">", Width = 30 };
            paginas.Controls.AddRange(new Control[] { botonAnterior, lblPagina, botonSiguiente });
            textBoxInterno = Campo("textBoxInterno", "Interno", new TextBox());
            textBoxCatalogo = Campo("textBoxCatalogo", "Catálogo", new TextBox { Text = Properties.Settings.Default.nroCatalogo });
            textBoxOficializacion = Campo("textBoxOficializacion", "Nro. de oficialización", new TextBox());

            botonBuscar.Click += (s, e) => CargarPagina(1);
            botonAnterior.Click += (s, e) => { if (pagina > 1) CargarPagina(pagina - 1); };
            botonSiguiente.Click += (s, e) => { if (pagina < totalPaginas) CargarPagina(pagina + 1); };
            botonOK.Click += BotonOK_Click;
            Shown += (s, e) => CargarPagina(1);
        }

        private void CargarPagina(int numero)
        {
            try
            {
                Paginado<InfoXML> paginado = WebServices.ObtenerInfoXmls(numero, checkSoloPendientes.Checked, Filtro(textBoxDocTransporte), Filtro(textBoxFactura));
                pagina = numero;
                totalPaginas = Math.Max(1, (paginado.TotalElementos + ConstantesWebService.ElementosPorPagina - 1) / ConstantesWebService.ElementosPorPagina);
                grillaXml.DataSource = paginado.ElementosEnPagina;
                lblPagina.Text = "Página " + pagina + " de " + totalPaginas;
            }
            catch (Exception ex)
            {
                MostrarMensajes.MostrarError("No se pudo consultar el web service", ex.Message, this);
            }
        }

        private static string Filtro(TextBox textBox)
        {
            return string.IsNullOrWhiteSpace(textBox.Text) ? null : textBox.Text.Trim();
        }

        private InfoXML XmlSeleccionado => grillaXml.CurrentRow?.DataBoundItem as InfoXML;

        private void BotonOK_Click(object sender, EventArgs e)
        {
            if (Validar(grillaXml, XmlSeleccionado == null ? "Elija el XML" : "") &
                Validar(textBoxCatalogo, Requerido(textBoxCatalogo, "Ingrese el catálogo")) &&
                Validar(textBoxInterno, Requerido(textBoxInterno, "Ingrese el interno")))
            {
                Validar(textBoxInterno, AccesoDatos.BuscarInternoJBA(textBoxInterno.Text.Trim()) == null ? "El interno no existe en JBA" : "");
            }
        }

        public static DialogResult Mostrar(out int idXmlSeleccionado, out string interno, out string nroCatalogo, out string nroOficializacion)
        {
            using (var form = new FormCrearOperacionWebService())
            {
                DialogResult resultado = form.ShowDialog();
                idXmlSeleccionado = form.XmlSeleccionado?.Id ?? 0;
                interno = form.textBoxInterno.Text.Trim();
                nroCatalogo = form.textBoxCatalogo.Text.Trim();
                nroOficializacion = form.textBoxOficializacion.Text.Trim();
                return resultado;
            }
        }
    }
}

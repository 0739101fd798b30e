using System;
using System.Drawing;
using System.Windows.Forms;
using Privenex.LibWebServiceEvritra;
using Privenex.LibreriaProcesoEvritra;

namespace Privenex.ProcesoEvritra
{
    /// <summary>
    /// Archivos XML de Evritra que el web service no pudo procesar, de a páginas.
    /// </summary>
    public class FormErroresXml : Form
    {
        private readonly DataGridView grillaErrores = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };
        private readonly Label lblPagina = new Label { AutoSize = true, Padding = new Padding(0, 6, 0, 0) };
        private int pagina = 1;
        private int totalPaginas = 1;

        public FormErroresXml()
        {
            Text = "Errores XML";
            ClientSize = new Size(800, 400);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            var botonAnterior = new Button { Text = "<", Width = 30 };
            var botonSiguiente = new Button { Text = ">", Width = 30 };
            var botonCerrar = new Button { Text = "Cerrar", DialogResult = DialogResult.Cancel };
            panel.Controls.AddRange(new Control[] { botonAnterior, lblPagina, botonSiguiente, botonCerrar });
            Controls.Add(grillaErrores);
            Controls.Add(panel);
            CancelButton = botonCerrar;
            botonAnterior.Click += (s, e) => { if (pagina > 1) CargarPagina(pagina - 1); };
            botonSiguiente.Click += (s, e) => { if (pagina < totalPaginas) CargarPagina(pagina + 1); };
            Shown += (s, e) => CargarPagina(1);
        }

        private void CargarPagina(int numero)
        {
            try
            {
                Paginado<ErrorXML> paginado = WebServices.ObtenerErroresXmls(numero);
                pagina = numero;
                totalPaginas = Math.Max(1, (paginado.TotalElementos + ConstantesWebService.ElementosPorPagina - 1) / ConstantesWebService.ElementosPorPagina);
                grillaErrores.DataSource = paginado.ElementosEnPagina;
                lblPagina.Text = "Página " + pagina + " de " + totalPaginas;
            }
            catch (Exception ex)
            {
                MostrarMensajes.MostrarError("No se pudo consultar el web service", ex.Message, this);
            }
        }
    }
}

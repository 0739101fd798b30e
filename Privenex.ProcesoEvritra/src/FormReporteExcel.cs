using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Privenex.LibReporteExcel4;
using Privenex.LibreriaProcesoEvritra;
using Privenex.Util.Log;

namespace Privenex.ProcesoEvritra
{
    /// <summary>
    /// Reporte Excel de los artículos de todas las carátulas.
    /// </summary>
    public class FormReporteExcel : Form
    {
        public FormReporteExcel()
        {
            Text = "Reporte Excel";
            ClientSize = new Size(360, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            var lblMensaje = new Label { Text = "Genera un Excel con los artículos de todas las carátulas.", Location = new Point(12, 12), AutoSize = true };
            var botonGenerar = new Button { Text = "Generar...", Location = new Point(180, 50), Size = new Size(80, 25) };
            var botonCerrar = new Button { Text = "Cerrar", DialogResult = DialogResult.Cancel, Location = new Point(268, 50), Size = new Size(80, 25) };
            Controls.AddRange(new Control[] { lblMensaje, botonGenerar, botonCerrar });
            CancelButton = botonCerrar;
            botonGenerar.Click += BotonGenerar_Click;
        }

        private void BotonGenerar_Click(object sender, EventArgs e)
        {
            using (var dialogo = new SaveFileDialog { Filter = "Excel|*.xlsx", FileName = "Reporte Evritra " + DateTime.Now.ToString("yyyyMMdd") + ".xlsx" })
            {
                if (dialogo.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    var articulos = AccesoDatos.BuscarTodasLasCaratulasLN().SelectMany(c => AccesoDatos.BuscarCaratulaLN(c.InternoNro).Articulos).ToList();
                    var libro = new LibroReporteExcel();
                    var hoja = libro.AgregarReporte(articulos, "Artículos", "Proceso Evritra - artículos");
                    hoja.AgregarColumna("Interno", "InternoNro");
                    hoja.AgregarColumna("Línea", "LineaNro");
                    hoja.AgregarColumna("Artículo", "ArticuloNro");
                    hoja.AgregarColumna("Descripción", "Descripcion");
                    hoja.AgregarColumna("Cantidad", "Cantidad", "0.00");
                    hoja.AgregarColumna("Unitario", "Unitario", "0.00");
                    hoja.AgregarColumna("Total", "Total", "0.00");
                    hoja.AgregarColumna("Posición", "NCMActual");
                    hoja.AgregarColumna("Sufijos", "Sufijos");
                    hoja.AgregarColumna("País de origen", "PaisOrigen");
                    hoja.AgregarColumna("Estado", "EstadoNCM");
                    libro.GenerarExcel(dialogo.FileName);
                    MostrarMensajes.MostrarInfo("El reporte se guardó en " + dialogo.FileName, this);
                }
                catch (Exception ex)
                {
                    Logger.Error("Error al generar el reporte excel", ex);
                    MostrarMensajes.MostrarError("Hubo un error al generar el reporte", ex.Message, this);
                }
            }
        }
    }
}

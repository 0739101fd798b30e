using System;
using System.Windows.Forms;

namespace Privenex.ProcesoSelderix
{
    /// <summary>
    /// Reporte por periodo: fechas desde/hasta, Buscar llena la grilla y Exportar genera el Excel.
    /// </summary>
    public abstract class FormReporteFechas : Form
    {
        protected readonly DateTimePicker dateDesde = new DateTimePicker { Format = DateTimePickerFormat.Short, Value = DateTime.Today.AddMonths(-1) };
        protected readonly DateTimePicker dateHasta = new DateTimePicker { Format = DateTimePickerFormat.Short, Value = DateTime.Today.AddDays(1) };
        protected readonly DataGridView grilla = ControlesComunes.Grilla();
        protected readonly FlowLayoutPanel filtros;

        protected FormReporteFechas(string titulo)
        {
            filtros = ControlesComunes.Barra(DockStyle.Top, ControlesComunes.Etiqueta("Desde"), dateDesde, ControlesComunes.Etiqueta("Hasta"), dateHasta,
                ControlesComunes.Boton("Buscar", btnBuscar_Click),
                ControlesComunes.Boton("Exportar a Excel", (s, e) => ControlesComunes.ExportarExcel(this, titulo, path => Exportar(path, dateDesde.Value.Date, dateHasta.Value.Date))));
            Controls.Add(grilla);
            Controls.Add(filtros);
            Text = titulo;
            Size = new System.Drawing.Size(800, 500);
            StartPosition = FormStartPosition.CenterParent;
        }

        protected abstract object Buscar(DateTime desde, DateTime hasta);

        protected abstract void Exportar(string path, DateTime desde, DateTime hasta);

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                grilla.DataSource = Buscar(dateDesde.Value.Date, dateHasta.Value.Date);
            }
            catch (Exception ex)
            {
                Program.log.Error("Hubo un error al cargar el reporte " + Text, ex);
                MessageBoxConTextbox.Mostrar("Hubo un error al cargar el reporte", ex.Message, "Error", MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}

using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.LibProcesoSelderix;

namespace Privenex.ProcesoSelderix
{
    /// <summary>
    /// Sufijos que requiere cada NCM del Excel cargado.
    /// </summary>
    public class FormReporteSufijos : Form
    {
        public FormReporteSufijos(List<ReporteSufijos.Fila> reporte)
        {
            var grilla = ControlesComunes.Grilla();
            grilla.DataSource = reporte;
            Controls.Add(grilla);
            Controls.Add(ControlesComunes.Barra(DockStyle.Bottom,
                ControlesComunes.Boton("Exportar a Excel", (s, e) => ControlesComunes.ExportarExcel(this, "Reporte Sufijos", path => Excel.ExportarExcelReporteSufijos(path, reporte))),
                ControlesComunes.Boton("Cerrar", (s, e) => Close())));
            Text = "Reporte Sufijos";
            Size = new System.Drawing.Size(500, 400);
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}

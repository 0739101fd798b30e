using System;
using System.Windows.Forms;
using Privenex.LibProcesoSelderix;

namespace Privenex.ProcesoSelderix
{
    /// <summary>
    /// Reporte de entregadas, filtrado ademas por una parte del numero de carpeta (vacio: todas).
    /// </summary>
    public class FormReporteEntregadas : FormReporteFechas
    {
        private readonly TextBox txtInterno = new TextBox { Width = 100 };

        public FormReporteEntregadas() : base("Reporte Entregadas")
        {
            filtros.Controls.Add(ControlesComunes.Etiqueta("Interno"));
            filtros.Controls.Add(txtInterno);
        }

        protected override object Buscar(DateTime desde, DateTime hasta)
        {
            return Excel.GenerarReporteEntregado(txtInterno.Text.Trim(), desde, hasta);
        }

        protected override void Exportar(string path, DateTime desde, DateTime hasta)
        {
            Excel.GenerarExcelReporteEntregado(txtInterno.Text.Trim(), desde, hasta, path);
        }
    }
}

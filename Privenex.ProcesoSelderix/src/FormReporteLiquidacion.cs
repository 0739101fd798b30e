using System;
using Privenex.LibProcesoSelderix;

namespace Privenex.ProcesoSelderix
{
    public class FormReporteLiquidacion : FormReporteFechas
    {
        public FormReporteLiquidacion() : base("Reporte Liquidacion")
        {
        }

        protected override object Buscar(DateTime desde, DateTime hasta)
        {
            return Excel.GenerarReporteLiquidacion(desde, hasta);
        }

        protected override void Exportar(string path, DateTime desde, DateTime hasta)
        {
            Excel.ExportarExcelReporteLiquidacion(path, "Liquidacion del " + desde.ToShortDateString() + " al " + hasta.ToShortDateString(),
                Excel.GenerarReporteLiquidacion(desde, hasta));
        }
    }
}

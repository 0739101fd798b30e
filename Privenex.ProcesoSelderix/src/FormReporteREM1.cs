using System;
using Privenex.LibProcesoSelderix;

namespace Privenex.ProcesoSelderix
{
    public class FormReporteREM1 : FormReporteFechas
    {
        public FormReporteREM1() : base("Reporte REM1")
        {
        }

        protected override object Buscar(DateTime desde, DateTime hasta)
        {
            return ProcesoRETDA.SeleccionarReporteREM1(desde, hasta);
        }

        protected override void Exportar(string path, DateTime desde, DateTime hasta)
        {
            Excel.ExportarExcelReporteREM1(path, ProcesoRETDA.SeleccionarReporteREM1(desde, hasta));
        }
    }
}

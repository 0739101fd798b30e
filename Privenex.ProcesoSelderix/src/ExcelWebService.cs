using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Privenex.LibProcesoSelderix;
using Privenex.LibProcesoSelderix.Entidades.Excel;

namespace Privenex.ProcesoSelderix
{
    /// <summary>
    /// Reporte Estado Actual: las importaciones por carpeta del periodo, armadas por
    /// Excel.GenerarReporteImpo desde las oficializaciones. Guarda los reportes del periodo
    /// (ProcesoSelderixDA.GuardarReportesExcel), que las hojas del Excel leen.
    /// </summary>
    public static class ExcelWebService
    {
        public static Task<List<FilaReporteImpo>> GenerarReporteEstadoActual(DateTime desde, DateTime hasta)
        {
            return Task.Run(() =>
            {
                List<FilaReporteImpoItem> porItem;
                List<FilaReporteImpo> porCarpeta;
                Excel.GenerarReporteImpo(desde, hasta, out porItem, out porCarpeta);
                using (var da = new ProcesoSelderixDA())
                {
                    da.GuardarReportesExcel(desde, hasta, porCarpeta, porItem, Excel.GenerarReporteDiarioExpo(desde, hasta), Excel.GenerarReporteExpoPorItem(desde, hasta));
                }
                return porCarpeta;
            });
        }
    }
}

using System.Collections.Generic;
using Privenex.LibProcesoSelderix;
using Privenex.LibProcesoSelderix.Entidades;

namespace Privenex.ProcesoSelderix
{
    public class FormListadoAlertasIntervenciones : ListadoExportable
    {
        public FormListadoAlertasIntervenciones(string interno, List<AlertaIntervencion> alertas)
            : base("Intervenciones del interno " + interno, alertas, path => Excel.ExportarExcelListadoAlertaIntervenciones(path, interno, alertas))
        {
        }
    }
}

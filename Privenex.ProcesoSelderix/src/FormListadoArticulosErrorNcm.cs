using System.Collections.Generic;
using Privenex.LibProcesoSelderix;

namespace Privenex.ProcesoSelderix
{
    public class FormListadoArticulosErrorNcm : ListadoExportable
    {
        public FormListadoArticulosErrorNcm(List<ArticuloErrorNCM> articulos)
            : base("Articulos con error de NCM", articulos, path => Excel.ExportarExcelListadoErroresNcm(path, articulos))
        {
        }
    }
}

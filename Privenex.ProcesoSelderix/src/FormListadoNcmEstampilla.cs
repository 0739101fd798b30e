using System.Collections.Generic;
using Privenex.LibProcesoSelderix;

namespace Privenex.ProcesoSelderix
{
    public class FormListadoNcmEstampilla : ListadoExportable
    {
        public FormListadoNcmEstampilla(List<ArticuloAdvertenciaNcmEstampilla> articulos)
            : base("Articulos con estampilla o prohibidos", articulos, path => Excel.ExportarExcelListadoArticulosConEstampilla(path, articulos))
        {
        }
    }
}

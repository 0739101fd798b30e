/*
 * Holds a table's ColumnaExcelUtils and FilaExcelUtils lists, both created empty; nothing here
 * ties each row's cell count to the column count.
 */
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Excel
{
    public class TablaExcelUtils
    {
        public TablaExcelUtils()
        {
            Columnas = new List<ColumnaExcelUtils>();
            Filas = new List<FilaExcelUtils>();
        }
        public List<ColumnaExcelUtils> Columnas { get; set; }
        public List<FilaExcelUtils> Filas { get; set; }
    }
}

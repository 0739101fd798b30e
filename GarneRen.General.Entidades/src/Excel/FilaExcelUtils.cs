/*
 * Holds a row's CeldaExcelUtils list, which the constructor creates empty so cells can be appended
 * immediately.
 */
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Excel
{
    public class FilaExcelUtils
    {
        public FilaExcelUtils()
        {
            Celdas = new List<CeldaExcelUtils>();
        }
        public List<CeldaExcelUtils> Celdas { get; set; }
    }
}

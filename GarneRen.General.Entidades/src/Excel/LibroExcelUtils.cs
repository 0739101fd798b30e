/*
 * Top of the Excel model: a NombreArchivo plus a list of HojaExcelUtils sheets created empty;
 * NombreArchivo starts null.
 */
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Excel
{
    public class LibroExcelUtils
    {
        public LibroExcelUtils()
        {
            this.Hojas = new List<HojaExcelUtils>();
        }
        public string NombreArchivo { get; set; }
        public List<HojaExcelUtils> Hojas { get; set; }
    }
}

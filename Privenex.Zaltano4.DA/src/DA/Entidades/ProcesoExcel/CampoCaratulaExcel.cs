/*
 * Pairs a field name with the spreadsheet column number it is read from.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.Zaltano4.DA.Entidades.ProcesoExcel
{
    public class CampoCaratulaExcel
    {
        public string Campo { get; set; }
        public int Columna { get; set; }
    }
}

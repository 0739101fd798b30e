/*
 * Carries a single string Nombre, which stays null until assigned.
 */
namespace GarneRen.General.Entidades.Excel
{
    public class ColumnaExcelUtils
    {
        public string Nombre { get; set; }
    }
}

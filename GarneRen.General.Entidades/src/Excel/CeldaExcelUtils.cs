/*
 * Carries a single string Valor, which stays null until assigned.
 */
namespace GarneRen.General.Entidades.Excel
{
    public class CeldaExcelUtils
    {
        public string Valor { get; set; }
    }
}

/*
 * Pairs a Nombre with a TablaExcelUtils; the constructor supplies an empty table and the default
 * name "Hoja".
 */
namespace GarneRen.General.Entidades.Excel
{
    public class HojaExcelUtils
    {
        public HojaExcelUtils()
        {
            this.Tabla = new TablaExcelUtils();
            this.Nombre = "Hoja";
        }
        public string Nombre { get; set; }
        public TablaExcelUtils Tabla { get; set; }
    }
}

/*
 * One cell checked against an Excel template column: its value, the column it belongs to, and a
 * validation flag that Valida returns unchanged, so a new cell is invalid until the flag is set.
 */
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda;

namespace GarneRen.General.Entidades.Login.PlantillaExcel
{
    public class UtilidadesCeldaPlantillaExcel
    {
        public UtilidadesColumnaHojaPlantillaExcel Columna { get; set; }

        public string Valor { get; set; }

        public bool ResultadoValidacion_Valor { get; set; }

        public bool Valida()
        {
            if (ResultadoValidacion_Valor)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}

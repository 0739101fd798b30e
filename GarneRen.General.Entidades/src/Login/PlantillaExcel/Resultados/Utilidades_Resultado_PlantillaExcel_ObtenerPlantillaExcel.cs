/*
 * Result wrapper carrying one Excel template in Plantilla.
 */
using GarneRen.General.Entidades.Atributos.Plantilla;

namespace GarneRen.General.Entidades.Login.PlantillaExcel.Resultados
{
    public class Utilidades_Resultado_PlantillaExcel_ObtenerPlantillaExcel
    {
        public UtilidadesPlantillaExcel Plantilla { get; set; }
    }
}

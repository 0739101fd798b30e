/*
 * Result wrapper listing HTML templates; the list is created empty, so a result with no templates
 * still has a non-null collection.
 */
using System.Collections.Generic;
using GarneRen.General.Entidades.Atributos.Plantilla;

namespace GarneRen.General.Entidades.Login.PlantillaHTML.Resultados
{
    public class Utilidades_Resultado_PlantillaHTML_PostObtenerPlantillasHTML
    {
        public List<UtilidadesPlantillaHTML> PlantillasHTML { get; set; }

        public Utilidades_Resultado_PlantillaHTML_PostObtenerPlantillasHTML()
        {
            PlantillasHTML = new List<UtilidadesPlantillaHTML>();
        }
    }
}

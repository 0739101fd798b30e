/*
 * Request parameter for fetching HTML templates, carrying an optional ID that may be null.
 */
using GarneRen.General.Entidades.Atributos.Plantilla;

namespace GarneRen.General.Entidades.Login.PlantillaHTML.Parametros
{
    public class Utilidades_Parametros_PlantillaHTML_PostObtenerPlantillasHTML
    {
        public int? ID { get; set; }
    }
}

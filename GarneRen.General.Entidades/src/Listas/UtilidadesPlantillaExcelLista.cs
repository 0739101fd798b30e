/*
 * Plain record linking a PlantillaExcelLoginID to a controller name and an action name; it carries
 * no logic of its own.
 */
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda.Enums;

namespace GarneRen.General.Entidades.Listas
{
    public class UtilidadesPlantillaExcelLista
    {
        public int PlantillaExcelLoginID { get; set; }

        public string Controlador { get; set; }

        public string Accion { get; set; }
    }
}

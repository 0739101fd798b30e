/*
 * Task entry inside a PlantillaCaratula: a name, a reportable flag, an optional state flag and an
 * optional order.
 */
namespace Privenex.Zaltano4.Entidades
{
    public class TareaPlantilla
    {
        public string Nombre { get; set; }
        public bool Reportable { get; set; }
        public bool? LlevaEstado { get; set; }
        public int? Orden { get; set; }
    }
}

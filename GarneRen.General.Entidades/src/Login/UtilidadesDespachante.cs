/*
 * Record with an ID, a CUIT and a name, with no behaviour.
 */
using GarneRen.General.Entidades.Atributos.WebUtils;

namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesDespachante
    {
        public int ID { get; set; }
        public string CUIT { get; set; }
        public string Nombre { get; set; }
    }
}

/*
 * Lookup row pairing an integer ID with a Nombre.
 */
using GarneRen.General.Entidades.Atributos.SQL;

namespace Privenex.LanviTix.Modelo.Model
{
    public class TipoValidacion
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
    }
}

/*
 * Plain lookup row pairing an integer ID with a name and no mapping attributes.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LanviTix.Modelo.Model
{
    public class EstadoValidacion
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
    }
}

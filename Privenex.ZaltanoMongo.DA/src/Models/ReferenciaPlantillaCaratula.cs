/*
 * Name/value pair used in a caratula template; only the name is Required.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class ReferenciaPlantillaCaratula
    {
        [Required]
        public string Nombre { get; set; }

        public string Valor { get; set; }

    }
}

/*
 * A reusable task definition with a required name, a reportable flag, an optional state flag and
 * an optional order.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class TareaPlantilla
    {
        [Required]
        public string Nombre { get; set; }
        public bool Reportable { get; set; }

        /// <summary>
        /// Null means unspecified rather than false.
        /// </summary>
        public bool? LlevaEstado { get; set; }

        public int? Orden { get; set; }
    }
}

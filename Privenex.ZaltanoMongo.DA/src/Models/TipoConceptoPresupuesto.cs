/*
 * A named concept with a percentage and a currency, scoped by client number.
 */
using MongoDB.Bson.Serialization.Attributes;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class TipoConceptoPresupuesto
    {
        public int NroClientePrivenex { get; set; }

        public string Nombre { get; set; }

        /// <summary>
        /// No range or scale is enforced here, so callers decide whether 15 or 0.15 means fifteen
        /// percent.
        /// </summary>
        public decimal Porcentaje { get; set; }

        public MonedaConceptoPresupuesto Moneda { get; set; }
    }
}

/*
 * A decimal value with its unit and norm, applied to lists of countries and positions.
 */
using System.Collections.Generic;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class ValorCriterio
    {
        public string Norma { get; set; }
        public decimal Valor { get; set; }
        public string Unidad { get; set; }
        /// <summary>
        /// Both lists start as null, not empty, unless a caller or deserializer assigns them.
        /// </summary>
        public List<string> Paises { get; set; }
        public List<string> Posiciones { get; set; }
    }
}

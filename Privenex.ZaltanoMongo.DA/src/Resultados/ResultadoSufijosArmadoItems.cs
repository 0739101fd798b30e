using System.Collections.Generic;
using Privenex.ZaltanoMongo.DA.Models;

namespace Privenex.ZaltanoMongo.DA.Resultados
{
    /// <summary>
    /// Suffix lookup for building items. Sufijos and AnexoSYDELIA go with the NCM in Ncm.
    /// </summary>
    public class ResultadoSufijosArmadoItems
    {
        public string Ncm { get; set; }

        /// <summary>
        /// Usar estas propiedades cuando <see cref="ExisteNCM"/> sea true (o sea que el NCM existe)
        /// </summary>
        public Ncm DatosNCM { get; set; }

        /// <summary>
        /// Usar estas propiedades cuando <see cref="ExisteNCM"/> sea false (o sea el NCM no existe)
        /// </summary>
        public bool ExisteNCM { get; set; }

        /// <summary>
        /// May be null or empty when the NCM has no suffixes.
        /// </summary>
        public List<Sufijo> Sufijos { get; set; }

        public int? AnexoSYDELIA { get; set; }
    }
}

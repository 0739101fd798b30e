/*
 * Result of a suffix lookup for an NCM code: whether it exists, its Ncm data, its list of
 * suffixes, any SYDELIA annex, and a criterion flag.
 */
using Privenex.Zaltano4.Entidades;
using System.Collections.Generic;

namespace Privenex.Zaltano4.ResultadoApi
{
    public class ResultadoSufijos
    {
        public string Ncm { get; set; }
        public bool ExisteNCM { get; set; }
        /// <summary>
        /// Here Ncm is the Entidades type, because type-name lookup skips the string property Ncm
        /// declared above.
        /// </summary>
        public Ncm DatosNCM { get; set; }

        public List<Sufijo> Sufijos { get; set; }

        /// <summary>
        /// Null means no SYDELIA annex applies.
        /// </summary>
        public int? AnexoSYDELIA { get; set; }

        public bool ValorCriterio { get; set; }
    }
}

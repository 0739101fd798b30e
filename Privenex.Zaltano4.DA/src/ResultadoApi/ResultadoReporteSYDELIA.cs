/*
 * SYDELIA annex report row for a catalog article that holds the current and previous annex numbers
 * and exposes each one as display text.
 */
using Privenex.Util.Ale;

namespace Privenex.Zaltano4.ResultadoApi
{
    public class ResultadoReporteSYDELIA
    {
        public string CodigoCatalogo { get; set; }
        public string CodigoArticulo { get; set; }
        public string CodigoUnidadDeclarada { get; set; }
        public string Ncm { get; set; }
        public int? AnexoSYDELIA { get; set; }
        public int? AnexoSYDELIAAnterior { get; set; }
        /// <summary>
        /// A null AnexoSYDELIA yields the fixed text "No tiene SYDELIA". Otherwise the number is formatted
        /// through RomanNumeral.
        /// </summary>
        public string TextoAnexoSYDELIA
        {
            get
            {
                if (this.AnexoSYDELIA.HasValue)
                {
                    return new RomanNumeral(AnexoSYDELIA.Value).ToString();
                }
                return "No tiene SYDELIA";
            }
        }
        /// <summary>
        /// Same rule as TextoAnexoSYDELIA, applied to the previous annex; each text is derived on
        /// its own, so one can read "No tiene SYDELIA" while the other shows a number.
        /// </summary>
        public string TextoAnexoSYDELIAAnterior
        {
            get
            {
                if (this.AnexoSYDELIAAnterior.HasValue)
                {
                    return new RomanNumeral(AnexoSYDELIAAnterior.Value).ToString();
                }
                return "No tiene SYDELIA";
            }
        }
    }
}

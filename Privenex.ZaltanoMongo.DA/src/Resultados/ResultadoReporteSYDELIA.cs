using Privenex.Util.Ale;

namespace Privenex.ZaltanoMongo.DA.Resultados
{
    /// <summary>
    /// SYDELIA annex change report row, showing the current annex next to the previous one.
    /// </summary>
    public class ResultadoReporteSYDELIA
    {
        public string CodigoCatalogo { get; set; }

        public string CodigoArticulo { get; set; }

        public string CodigoUnidadDeclarada { get; set; }

        public string Ncm { get; set; }

        public int? AnexoSYDELIA { get; set; }

        public int? AnexoSYDELIAAnterior { get; set; }

        /// <summary>
        /// A null annex shows as the literal "No tiene SYDELIA"; any other value is rendered as a Roman
        /// numeral, for example 3 as III.
        /// </summary>
        public string TextoAnexoSYDELIA =>
            AnexoSYDELIA.HasValue ?
            new RomanNumeral(AnexoSYDELIA.Value).ToString() :
            "No tiene SYDELIA";

        /// <summary>
        /// Follows the same rule as TextoAnexoSYDELIA, applied to the previous annex.
        /// </summary>
        public string TextoAnexoSYDELIAAnterior =>
            AnexoSYDELIAAnterior.HasValue ?
            new RomanNumeral(AnexoSYDELIAAnterior.Value).ToString() :
            "No tiene SYDELIA";
    }
}

namespace Privenex.ZaltanoMongo.DA.Resultados
{
    /// <summary>
    /// CUIDADO!!! Si tenés que asignar la propiedad de navegación
    /// <see cref="SubitemValorCriterio.ArticuloValorCriterio"/> a PERFORMANCE DE
    /// ENTITY FRAMEWORK, CORROBORÁ QUE EF TRAIGA <b>TODOS</b> LOS PRECIOS UNITARIOS
    /// QUE COINCIDAN CON EL CÓDIGO ARTÍCULO Y CÓDIGO DE UNIDAD DECLARADA, Y LO ASIGNE
    /// A LA VIEJA CONFIABLE <c>&quot;DE A UNO&quot;</c>!
    /// </summary>
    public class ResultadoReporteSubitemValorCriterio
    {
        /// <summary>
        /// Orden is nullable here, unlike the other subitem reports.
        /// </summary>
        public int? Orden { get; set; }

        public string Catalogo { get; set; }

        public string Articulo { get; set; }

        public string CodigoUnidadDeclarada { get; set; }

        public decimal PrecioUnitario { get; set; }

        /// <summary>
        /// The criterion price may use a different unit from CodigoUnidadDeclarada, so
        /// PrecioUnitario and PrecioUnitarioValorCriterio are not directly comparable unless the
        /// units match.
        /// </summary>
        public string CodigoUnidadValorCriterio { get; set; }

        public decimal PrecioUnitarioValorCriterio { get; set; }


        // No incluir en el toexcel como los anteriores


        public string Ncm { get; set; }

        /// <summary>
        /// Sufijos and CodigoPaisOrigen fall in the same group as Ncm, which the spreadsheet export
        /// leaves out.
        /// </summary>
        public string Sufijos { get; set; }

        public string CodigoPaisOrigen { get; set; }
    }
}

namespace Privenex.Zaltano4.DA.ResultadoApi
{
    /// <summary>
    /// Clase para encapsular el resultado del informe que mustra las diferencias entre la
    /// unidad declarada y la unidad valor criterio.
    /// También muestra si existen subitems improcedentes entre la el código de país en la
    /// federación o si falta completar la federación.
    /// </summary>
    public class ResultadoReporteSubitemValorCriterio
    {
        /// <summary>
        /// Orden devuelto por la api Java
        /// </summary>
        public int? Orden { get; set; }

        /// <summary>
        /// Catálogo del artículo
        /// </summary>
        public string Catalogo { get; set; }

        /// <summary>
        /// Código de artículo.
        /// </summary>
        public string Articulo { get; set; }

        /// <summary>
        /// Unidad con la que se declaró al artículo en el catálogo.
        /// </summary>
        public string CodigoUnidadDeclarada { get; set; }

        /// <summary>
        /// Precio unitario en la unidad declarada.
        /// </summary>
        public decimal PrecioUnitario { get; set; }

        /// <summary>
        /// Unidad de los valores criterio en la federación.
        /// </summary>
        public string CodigoUnidadValorCriterio { get; set; }

        /// <summary>
        /// Precio unitario en la unidad de valor criterio.
        /// </summary>
        public decimal PrecioUnitarioValorCriterio { get; set; }

        /// <summary>
        /// Subitem del artículo.
        /// </summary>
        public string Ncm { get; set; }

        /// <summary>
        /// Sufijos del articulo
        /// </summary>
        public string Sufijos { get; set; }

        /// <summary>
        /// Código de país en la federación
        /// </summary>
        public string CodigoPaisOrigen { get; set; }
    }
}

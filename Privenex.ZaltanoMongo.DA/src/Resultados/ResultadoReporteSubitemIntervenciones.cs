/*
 * Subitem report row for interventions, with article, NCM, quantities, FOB, origin, EAN code and
 * Rensatix numbering. Ventajas and Intervenciones are single strings here, while ArticuloCatalogo
 * keeps Ventajas and IdsIntervencion as lists.
 */
namespace Privenex.ZaltanoMongo.DA.Resultados
{
    public class ResultadoReporteSubitemIntervenciones
    {
        public int Orden { get; set; }

        public string Id { get; set; }

        public string Catalogo { get; set; }

        public string Articulo { get; set; }

        public string Ncm { get; set; }

        public string CodigoUnidadDeclarada { get; set; }

        public decimal CantidadDeclarada { get; set; }

        public decimal PrecioUnitario { get; set; }

        public decimal TotalFob { get; set; }

        public decimal KgNeto { get; set; }

        public string Sufijos { get; set; }

        public string CodigoPaisOrigen { get; set; }

        public string CodigoEAN { get; set; }

        public string Filler { get; set; }

        /// <summary>
        /// Both Rensatix numbers are nullable and remain null for a subitem that has none.
        /// </summary>
        public int? NroItemRensatix { get; set; }

        public int? NroSubitemRensatix { get; set; }

        public string DescripcionRensatix { get; set; }

        public string Ventajas { get; set; }

        public string Intervenciones { get; set; }
    }
}

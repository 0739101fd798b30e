/*
 * One subitem row for an interventions report: order, id, catalog and article, NCM, quantity with
 * unit, unit price, FOB, net kg, suffixes, origin, EAN, filler, optional item and subitem numbers,
 * and description.
 */
namespace Privenex.Zaltano4.ResultadoApi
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
        public int? NroItemRensatix { get; set; }
        public int? NroSubitemRensatix { get; set; }
        public string DescripcionRensatix { get; set; }
        /// <summary>
        /// Advantages and interventions are single strings, so any list has to be joined before it
        /// is assigned.
        /// </summary>
        public string Ventajas { get; set; }
        public string Intervenciones { get; set; }
    }
}

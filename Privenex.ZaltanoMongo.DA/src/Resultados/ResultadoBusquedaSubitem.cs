/*
 * Subitem search result tied to its carátula through NroClientePrivenex, EmpresaId and Carpeta,
 * with Orden, NCM, declared and statistical units and quantities, unit price, FOB, net weight,
 * suffixes and Rensatix numbering.
 */
namespace Privenex.ZaltanoMongo.DA.Resultados
{
    public class ResultadoBusquedaSubitem
    {
        public string Id { get; set; }

        public int NroClientePrivenex { get; set; }

        public string EmpresaId { get; set; }

        public string Carpeta { get; set; }

        public int Orden { get; set; }

        public string Ncm { get; set; }

        public string CodigoUnidadDeclarada { get; set; }

        /// <summary>
        /// Amounts here are non-nullable decimals, so an unset value reads as 0 rather than null.
        /// </summary>
        public decimal CantidadDeclarada { get; set; }

        public decimal PrecioUnitario { get; set; }

        public decimal TotalFob { get; set; }

        public string IdArticulo { get; set; }

        public decimal KgNeto { get; set; }

        /// <summary>
        /// NroItemRensatix and NroSubitemRensatix stay null until the subitem is numbered.
        /// </summary>
        public int? NroItemRensatix { get; set; }

        /// <summary>
        /// NroSubitemRensatix follows the same null-until-numbered rule as NroItemRensatix.
        /// </summary>
        public int? NroSubitemRensatix { get; set; }

        public string Sufijos { get; set; }

        public string CodigoPaisOrigen { get; set; }

        public string Filler { get; set; }

        public string DJCP { get; set; }

        public string DescripcionRensatix { get; set; }
        
        public string CodigoUnidadEstadistica { get; set; }

        public decimal CantidadEstadistica { get; set; }
    }
}

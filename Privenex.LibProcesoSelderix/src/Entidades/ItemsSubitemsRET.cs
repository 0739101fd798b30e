/*
 * Plain record of one subitem under IDN_DESPACHO and IDN_ITEM, with the subitem number kept as a
 * string and all amounts as decimals that read as zero when unset.
 */
namespace Privenex.LibProcesoSelderix.Entidades
{
    public class ItemsSubitemsRET
    {
        public string IDN_DESPACHO { get; set; }
        public string IDN_ITEM { get; set; }
        public string NRO_SUBITEM { get; set; }        
        public string SUFIJOS_DE_VALOR { get; set; }
        public decimal MONTO_FOB { get; set; }
        public decimal CANTIDAD_DECLARADA { get; set; }
        public decimal PRECIO_UNITARIO { get; set; }
        public decimal MONTO_FOB_DOL { get; set; }
        public string UNIDAD_DECLARADA { get; set; }
        public string DescUnidadDeclarada { get; set; }
    }
}

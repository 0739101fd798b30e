/*
 * Plain record of one numbered line per item holding CODIGO_CONCEPTO with its amount, base and
 * coefficient; there are no attributes or logic, so unset decimals read as zero.
 */
namespace Privenex.LibProcesoSelderix.Entidades
{
    public class ItemsLiquidacionItemRET
    {
        public string IDN_DESPACHO { get; set; }
        public string IDN_ITEM { get; set; }
        public int NRO_LINEA { get; set; }
        public string CODIGO_CONCEPTO { get; set; }
        public string TIPO_OBLIGACION { get; set; }
        public string MOTIVO_GARANTIA { get; set; }
        public decimal MONTO_CONCEPTO { get; set; }
        public decimal BASE_IMPONIBLE { get; set; }
        public decimal COEFICIENTE { get; set; }
    }
}

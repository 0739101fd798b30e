/*
 * Holds one settlement concept of a declaration line: concept code, obligation type and guarantee
 * reason. The amount, tax base and coefficient are non-nullable decimals that read 0 when unset.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    public class CaratulaLiquidacionItemRET
    {
        public string IDN_DESPACHO { get; set; }
        public int NRO_LINEA { get; set; }
        public string CODIGO_CONCEPTO { get; set; }
        public string TIPO_OBLIGACION { get; set; }
        public string MOTIVO_GARANTIA { get; set; }
        public decimal MONTO_CONCEPTO { get; set; }
        public decimal BASE_IMPONIBLE { get; set; }
        public decimal COEFICIENTE { get; set; }
    }
}

/*
 * Plain record of one numbered line per item carrying MONTO, MONTO_BASE and COEFICIENTE_APLICADO
 * as decimals, with no attributes or logic.
 */
using System;

namespace Privenex.LibProcesoSelderix.Entidades
{
    public class ItemsBeneficiosReintegrosRET
    {
        public string IDN_DESPACHO { get; set; }
        public string IDN_ITEM { get; set; }
        public int NRO_LINEA { get; set; }
        public string CODIGO_CONCEPTO { get; set; }
        public decimal MONTO { get; set; }
        public decimal MONTO_BASE { get; set; }
        public decimal COEFICIENTE_APLICADO { get; set; }
        public int ID { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime FechaCarga { get; set; }
    }
}

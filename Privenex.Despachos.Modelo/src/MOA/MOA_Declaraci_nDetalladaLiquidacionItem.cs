/*
 * One liquidation line of a detailed declaración: concept code, obligation type with its
 * description, and an amount, stamped with user, consultation number and dates.
 */
using System;

namespace Privenex.Despachos.Modelo.MOA
{
    public class MOA_DeclaraciónDetalladaLiquidacionItem
    {
        public int ID { get; set; }
        public string Declaracion { get; set; }
        public string Concepto { get; set; } // CodigoConcepto
        public string TipoObligacion { get; set; } // TipoObligacion
        public string DescTipoObligacion { get; set; }
        public string Descripcion { get; set; }
        /// <summary>
        /// Monto is a non-nullable decimal, so it reads 0 when unset rather than null.
        /// </summary>
        public decimal Monto { get; set; }
        public int? IdUsuario { get; set; }
        public DateTime? FechaConsulta { get; set; }
        public DateTime? FechaModificacion { get; set; }
        public int? NroConsulta { get; set; }
    }
}

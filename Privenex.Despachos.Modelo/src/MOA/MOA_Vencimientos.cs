/*
 * One item/subitem row of a despacho with its officialization and expiry dates, NCM, declared and
 * available quantities, and three more optional expiry dates.
 */
using System;

namespace Privenex.Despachos.Modelo.MOA
{
    public class MOA_Vencimientos
    {
        public int ID { get; set; }

        public string NroDespacho { get; set; }

        public int NroItem { get; set; }

        public int NroSubitem { get; set; }

        public DateTime? FechaOficializacion { get; set; }

        public DateTime? FechaVencimiento { get; set; }

        public string UnidadMedida { get; set; }

        public string NCM { get; set; }

        public string Estado { get; set; }

        /// <summary>
        /// Disponible and Declarado are non-nullable decimals, so each reads 0 when unset.
        /// </summary>
        public decimal Disponible { get; set; }

        public decimal Declarado { get; set; }

        public string CodProducto { get; set; }
        
        public int Procesado { get; set; }

        public int ConsultaID { get; set; }

        public int IdUsuario { get; set; }

        public DateTime? FechaCreacion { get; set; }

        public DateTime? FechaModificado { get; set; }

        /// <summary>
        /// These three nullable dates are independent of FechaVencimiento and of each other; any of
        /// them can be absent.
        /// </summary>
        public DateTime? VencimientoSYDELIA { get; set; }

        public DateTime? VencimientoLA { get; set; }

        public DateTime? VencimientoDJCP { get; set; }

    }
}

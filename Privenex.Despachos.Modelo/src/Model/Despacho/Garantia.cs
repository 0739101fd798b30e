/*
 * A data record with no behaviour, keyed by Nro plus liquidacionUnoNro with Nro as the first part.
 * The same Nro may therefore appear once for each distinct liquidacionUnoNro value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Despachos.Modelo.Model.Despacho
{
    public class Garantia
    {
        [Key, Column(Order = 0)]
        public string Nro { get; set; }

        [Key, Column(Order = 1)]
        public string liquidacionUnoNro { get; set; }        
        public string CuitDespachante { get; set; }
        public string DescripcionDespachante { get; set; }
        public string CuitImportadorExportador { get; set; }
        public string DescripcionImportadorExportador { get; set; }

        /// <summary>
        /// FechaCreacion and FechaEstado are the only dates, and both are nullable.
        /// </summary>
        public DateTime? FechaCreacion { get; set; }
        public string Tipo { get; set; }
        public string DescripcionTipo { get; set; }
        public string Estado { get; set; }
        public System.Nullable<System.DateTime> FechaEstado { get; set; }
        public string Descripcion { get; set; }
        public string motivo { get; set; }
        public string descMotivo { get; set; }
        public string clase { get; set; }
        public string descClase { get; set; }
        /// <summary>
        /// monto and liquidacionUnoimporte are kept as text, unlike
        /// Despacho_Garantia.MontoAfectado, which is a nullable float. Any sum or comparison of
        /// amounts needs parsing first.
        /// </summary>
        public string monto { get; set; }
        public string garante { get; set; }
        public string docRefUno { get; set; }        
        public string liquidacionUnoimporte { get; set; }
        public string npoliza { get; set; }
        public string bloqueo { get; set; }
    }

}

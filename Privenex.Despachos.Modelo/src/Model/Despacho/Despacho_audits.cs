/*
 * Holds one change record for a NroDespacho with its id, change date, operation text and optional
 * transfer date; NotMapped keeps Entity Framework from building a table for it.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Despachos.Modelo.Model.Despacho
{
    [NotMapped]
    public class Despacho_audits
    {
        public int Change_id { get; set; }
        public string NroDespacho { get; set; }
        public DateTime FechaCambio { get; set; }
        public string Operation { get; set; }
        public DateTime? FechaTransferidoPostRensatix { get; set; }
    }
}

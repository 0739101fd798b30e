/*
 * A named reference value on a caratula. It records who last changed it and when, and all three
 * audit fields are nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class ReferenciaCaratula
    {
        [Required]
        public string Nombre { get; set; }

        public string Valor { get; set; }

        public int? ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime? ModificadoEl { get; set; }
    }
}

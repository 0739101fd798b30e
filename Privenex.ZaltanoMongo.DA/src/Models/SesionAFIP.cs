/*
 * AFIP session entry keyed by a required CUIT, with an optional name and last connection time.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class SesionAFIP
    {
        [Required]
        public string CUIT { get; set; }

        public string Nombre { get; set; }

        public DateTime? UltimaConexion { get; set; }

    }
}

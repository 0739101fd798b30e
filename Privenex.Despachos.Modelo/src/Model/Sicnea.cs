/*
 * Holds one Sicnea entry per Numero with a reason, nullable sent and due dates, a nullable type
 * and change and creation times.
 */
using System;

namespace Privenex.Despachos.Modelo.Model
{
    public class Sicnea
    {
        public string Numero { get; set; }
        public string Motivo { get; set; }
        public DateTime? Enviada { get; set; }
        public DateTime? Vencimiento { get; set; }

        /// <summary>
        /// Tabla SicneaTipo
        /// </summary>
        public int? Tipo { get; set; }
        public DateTime? FechaModificado { get; set; }
        public DateTime? CreatedAt { get; set; }
    }
}

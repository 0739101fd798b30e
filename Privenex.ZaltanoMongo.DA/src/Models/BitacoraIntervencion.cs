/*
 * Holds one log entry for an intervention: its id, client number, description, date and ABM
 * operation type.
 */
using System;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class BitacoraIntervencion
    {
        public string IdIntervencion { get; set; }
        public int NroClientePrivenex { get; set; }
        public string Descripcion { get; set; }
        public DateTime Fecha { get; set; }

        public TipoABM Tipo { get; set; }
    }
}

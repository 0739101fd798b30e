/*
 * Attaches a code to one item of a folder record, keyed by record id, folder, client number,
 * company and item number, with non-nullable audit fields.
 */
using System;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class VentajaItem
    {
        public string CaratulaId { get; set; }

        public string Carpeta { get; set; }

        public int NroClientePrivenex { get; set; }

        public string EmpresaId { get; set; }

        public int NroItem { get; set; }

        public string Codigo { get; set; }

        /// <summary>
        /// Unset audit values read as 0 and DateTime.MinValue.
        /// </summary>
        public int CreadoPor { get; set; }

        public string NombreCreadoPor { get; set; }

        public DateTime CreadoEl { get; set; }

        public int ModificadoPor { get; set; }

        public string NombreModificadoPor { get; set; }

        public DateTime ModificadoEl { get; set; }
    }
}

/*
 * Holds one report row with dispatch, importer and ticket fields; both DateTime properties read as
 * DateTime.MinValue when unset.
 */
using System;

namespace privenex.simi.importDatos.DAL
{
    public class FilaReporteExcel
    {
        public string Despacho { get; set; }
        public string CuitImpo { get; set; }
        public string NombreImpo { get; set; }
        public DateTime FechaOfic { get; set; }
        public string NroTicket { get; set; }
        public DateTime FechaTicket { get; set; }
    }
}

/*
 * Search result row for a deleted folder, with its creation and deletion dates.
 */
using System;

namespace Privenex.Zaltano4.ResultadoApi
{
    public class ResultadoBusquedaCaratulaEliminada
    {
        public string Id { get; set; }
        public string EmpresaId { get; set; }
        public string Carpeta { get; set; }
        public DateTime FechaCreacion { get; set; }
        public DateTime FechaEliminacion { get; set; }
    }
}

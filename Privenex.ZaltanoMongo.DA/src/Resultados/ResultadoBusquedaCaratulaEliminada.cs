/*
 * Result row for a deleted carátula, with its identifiers and its creation and deletion dates.
 */
using System;

namespace Privenex.ZaltanoMongo.DA.Resultados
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

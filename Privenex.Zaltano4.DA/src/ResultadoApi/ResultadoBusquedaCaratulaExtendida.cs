/*
 * Extended carátula search row that adds client number, client reference, arrival date, a budget
 * flag, accounting advance data and a task list; nullable dates and amounts keep "unknown" apart
 * from zero.
 */
using System;
using System.Collections.Generic;

namespace Privenex.Zaltano4.ResultadoApi
{
    public class ResultadoBusquedaCaratulaExtendida
    {
        /// <summary>
        /// Nested task entry with a name, a description and a completion flag; its only identity is
        /// its position in Tareas.
        /// </summary>
        public class Tarea
        {
            public string Nombre { get; set; }
            public string Descripcion { get; set; }
            public bool Finalizada { get; set; }
        }

        public string Id { get; set; }
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public string Carpeta { get; set; }
        public string CodigoSubregimen { get; set; }
        public string TipoSubregimen { get; set; }
        public string CuitDespachante { get; set; }
        public string NombreDespachante { get; set; }
        public string CuitImportador { get; set; }
        public string NombreImportador { get; set; }
        public string Vendedor { get; set; }
        public string ReferenciaCliente { get; set; }
        public DateTime? FechaArribo { get; set; }
        public decimal? TotalFob { get; set; }
        public bool TienePresupuesto { get; set; }
        public string NroAnticipoContable { get; set; }
        public decimal? TotalAnticipoContable { get; set; }
        public DateTime FechaCreacion { get; set; }
        /// <summary>
        /// Nothing here initializes this list, so it stays null unless assigned.
        /// </summary>
        public List<ResultadoBusquedaCaratulaExtendida.Tarea> Tareas { get; set; }
    }
}

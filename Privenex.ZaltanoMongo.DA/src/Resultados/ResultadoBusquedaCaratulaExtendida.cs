/*
 * Extended carátula search result that adds the client number, arrival date, budget flag and
 * accounting advance data, plus a nested list of tasks with a finished flag.
 */
using System;
using System.Collections.Generic;

namespace Privenex.ZaltanoMongo.DA.Resultados
{
    public class ResultadoBusquedaCaratulaExtendida
    {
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

        /// <summary>
        /// TotalFob and TotalAnticipoContable are nullable here, unlike TotalFob in
        /// ResultadoBusquedaCaratula, so a missing amount arrives as null instead of zero.
        /// </summary>
        public decimal? TotalFob { get; set; }

        public bool TienePresupuesto { get; set; }

        public string NroAnticipoContable { get; set; }

        public decimal? TotalAnticipoContable { get; set; }

        public DateTime FechaCreacion { get; set; }
        
        /// <summary>
        /// Tareas is null unless the filler assigns a list; each Tarea holds only a name, a
        /// description and whether it is finished.
        /// </summary>
        public List<Tarea> Tareas { get; set; }

        public class Tarea
        {
            public string Nombre { get; set; }

            public string Descripcion { get; set; }

            public bool Finalizada { get; set; }
        }
    }
}

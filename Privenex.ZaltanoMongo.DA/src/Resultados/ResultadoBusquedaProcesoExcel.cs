/*
 * Result row for an Excel process search, identified by EmpresaId and Carpeta, with its creation
 * date.
 */
using System;

namespace Privenex.ZaltanoMongo.DA.Resultados
{
    public class ResultadoBusquedaProcesoExcel
    {
        public string EmpresaId { get; set; }

        public string Carpeta { get; set; }

        public DateTime FechaCreacion { get; set; }
    }
}

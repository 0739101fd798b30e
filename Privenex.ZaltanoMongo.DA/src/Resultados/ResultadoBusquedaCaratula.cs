/*
 * Flat result row for a carátula search, with identifiers, importer and despachante CUITs and
 * names, subregimen, total FOB, creation and modification dates and the state. It has no logic, so
 * each value is whatever the query that fills it assigns.
 */
using System;
using Privenex.ZaltanoMongo.DA.Models;

namespace Privenex.ZaltanoMongo.DA.Resultados
{
    public class ResultadoBusquedaCaratula
    {
        public string Id { get; set; }

        public string EmpresaId { get; set; }

        public string Carpeta { get; set; }

        public string CuitImportador { get; set; }

        public string CuitDespachante { get; set; }

        public string CodigoSubregimen { get; set; }

        public string TipoSubregimen { get; set; }

        public decimal TotalFob { get; set; }

        public string NombreDespachante { get; set; }

        public string NombreImportador { get; set; }

        public DateTime FechaCreacion { get; set; }

        public DateTime FechaModificacion { get; set; }

        public string UsuarioModificacion { get; set; }

        public string VuestraReferencia { get; set; }

        public string Vendedor { get; set; }

        /// <summary>
        /// Estado is the EstadoCaratula type from the Models namespace, which is why that using is
        /// needed.
        /// </summary>
        public EstadoCaratula Estado { get; set; }
    }
}

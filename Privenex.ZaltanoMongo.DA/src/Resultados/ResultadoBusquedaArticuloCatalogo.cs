/*
 * Carries one catalog article as a search result: its client number, catalog and article codes,
 * description, Ncm, Sufijos and origin country, an optional price, and who created and last
 * modified it and when, by id and name.
 */
using System;

namespace Privenex.ZaltanoMongo.DA.Resultados
{
    public class ResultadoBusquedaArticuloCatalogo
    {
        public int NroClientePrivenex { get; set; }
        public string CodigoCatalogo { get; set; }
        public string CodigoArticulo { get; set; }
        public string Descripcion { get; set; }
        public string Ncm { get; set; }
        public string Sufijos { get; set; }
        public string CodigoPaisOrigen { get; set; }
        /// <summary>
        /// Nullable, so an article can come back without a price and readers must handle null.
        /// </summary>
        public decimal? PrecioUnitario { get; set; }
        public int CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public DateTime CreadoEl { get; set; }
        public int ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime ModificadoEl { get; set; }
        public string EstadoArticulo { get; set; }
    }


}

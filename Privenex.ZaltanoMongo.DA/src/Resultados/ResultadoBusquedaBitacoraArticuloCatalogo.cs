/*
 * Carries one change-log entry for a catalog article as a search result: the entry id, who made
 * the change and when, the kind of change as M.TipoABM, and the article values recorded with that
 * change.
 */
using System;
using M = Privenex.ZaltanoMongo.DA.Models;

namespace Privenex.ZaltanoMongo.DA.Resultados
{
    public class ResultadoBusquedaBitacoraArticuloCatalogo
    {
        public string Id { get; set; }
        public int UsuarioId { get; set; }
        public string NombreUsuario { get; set; }
        public DateTime Fecha { get; set; }
        public M.TipoABM Tipo { get; set; }

        public int NroClientePrivenex { get; set; }
        public string CodigoCatalogo { get; set; }
        public string CodigoArticulo { get; set; }
        public string Descripcion { get; set; }
        public string Ncm { get; set; }
        public string Sufijos { get; set; }
        public string CodigoPaisOrigen { get; set; }
        public decimal? PrecioUnitario { get; set; }
    }

}

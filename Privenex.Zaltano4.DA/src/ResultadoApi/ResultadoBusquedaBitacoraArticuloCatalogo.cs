/*
 * One audit-log entry for a catalog article: who acted and when, the kind of change as DA.TipoABM,
 * and the article's fields as recorded.
 */
using System;

namespace Privenex.Zaltano4.ResultadoApi
{
    public class ResultadoBusquedaBitacoraArticuloCatalogo
    {
        public string Id { get; set; }
        public int UsuarioId { get; set; }
        public string NombreUsuario { get; set; }
        public DateTime Fecha { get; set; }
        public DA.TipoABM Tipo { get; set; }
        public int NroClientePrivenex { get; set; }
        public string CodigoCatalogo { get; set; }
        public string CodigoArticulo { get; set; }
        public string Descripcion { get; set; }
        public string Ncm { get; set; }
        public string Sufijos { get; set; }
        public string CodigoPaisOrigen { get; set; }
        /// <summary>
        /// Only the price is nullable; the numeric ids default to zero when unset.
        /// </summary>
        public decimal? PrecioUnitario { get; set; }
    }
}

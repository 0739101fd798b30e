/*
 * One row of a catalog-article search: client number, catalog and article codes, descriptive text
 * fields, and creation and modification data, each with user id, user name and timestamp.
 */
using System;

namespace Privenex.Zaltano4.ResultadoApi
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
        public string EstadoArticulo { get; set; }
        public int CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        /// <summary>
        /// DateTime is non-nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime CreadoEl { get; set; }
        public int ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime ModificadoEl { get; set; }
    }
}

/*
 * Report row for a catalogue article, with modification audit data, SYDELIA, dumping and DJCP
 * fields, and a list of observation texts. TieneSYDELIA is a stored flag here, set independently
 * of AnexoSYDELIA, unlike the derived versions in the subitem reports.
 */
using System;
using System.Collections.Generic;

namespace Privenex.Zaltano4.ResultadoApi
{
    public class ResultadoReporteArticuloCatalogo
    {
        public string CodigoCatalogo { get; set; }
        public string CodigoArticulo { get; set; }
        public string Descripcion { get; set; }
        public string DescripcionRensatix { get; set; }
        public string Otros { get; set; }
        public string NCM { get; set; }
        public string Naladisa { get; set; }
        public decimal? PrecioUnitario { get; set; }
        public string CodigoPaisOrigen { get; set; }
        public string Sufijos { get; set; }
        public decimal? KgNeto { get; set; }
        /// <summary>
        /// ModificadoPor and ModificadoEl are non-nullable here, unlike the nullable audit fields
        /// on the Entidades classes.
        /// </summary>
        public int ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime ModificadoEl { get; set; }
        public bool TieneSYDELIA { get; set; }
        public int? AnexoSYDELIA { get; set; }
        public bool Dumping { get; set; }
        public string DJCP { get; set; }
        /// <summary>
        /// A list of strings here, while ResultadoReporteGravamenesSubitem keeps observations in a
        /// single string.
        /// </summary>
        public List<string> Observaciones { get; set; }
        public decimal? KgUnitario { get; set; }
        public string CodigoEstadoMercaderia { get; set; }
    }
}

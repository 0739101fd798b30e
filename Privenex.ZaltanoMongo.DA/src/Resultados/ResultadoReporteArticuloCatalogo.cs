using System;
using System.Collections.Generic;

namespace Privenex.ZaltanoMongo.DA.Resultados
{
    /// <summary>
    /// Catalog article report row. Unlike ArticuloCatalogo, ModificadoPor and ModificadoEl are
    /// non-nullable, so a missing value reads as 0 or DateTime.MinValue.
    /// </summary>
    public class ResultadoReporteArticuloCatalogo
    {
        public string CodigoCatalogo { get; set; }

        public string CodigoArticulo { get; set; }

        public string Descripcion { get; set; }

        public string DescripcionRensatix { get; set; }

        public string Otros { get; set; }

        /// <summary>
        /// NCM ya formateada, no el código NCM.
        /// </summary>
        public string NCM { get; set; }

        /// <summary>
        /// NCM ya formateada, no el código NCM. Significa que en NALADISA NO está presentada
        /// para los países de ALADI.
        /// </summary>
        public string Naladisa { get; set; }

        /// <summary>
        /// Null means the article has no price, which is different from a price of zero.
        /// </summary>
        public decimal? PrecioUnitario { get; set; }

        public string CodigoPaisOrigen { get; set; }

        public string Sufijos { get; set; }

        public decimal? KgNeto { get; set; }

        public string CodigoEstadoMercaderia { get; set; }

        public int ModificadoPor { get; set; }

        public string NombreModificadoPor { get; set; }

        public DateTime ModificadoEl { get; set; }

        /// <summary>
        /// TieneSYDELIA is stored separately from AnexoSYDELIA, so nothing here forces the two to agree.
        /// </summary>
        public bool TieneSYDELIA { get; set; }

        public int? AnexoSYDELIA { get; set; }

        public bool Dumping { get; set; }

        public string DJCP { get; set; }

        /// <summary>
        /// One entry per observation, kept as a list rather than a joined string.
        /// </summary>
        public List<string> Observaciones { get; set; }

        /// <summary>
        /// Se calculó en base a una edición del <see cref="Anticipo"/>. O sea, si el usuario
        /// edita el kg declarado/estadístico y confirma la edición, se debería calcular de nuevo
        /// el anticipo. Se toma este Kg unitario para guardarlo, para luego habilitar la comparación
        /// y que avise si es distinto al que estaba previamente, aunque esto queda para después de
        /// la actualización del NALADISA ya que mientras tanto no se podrá calcular el kg unitario
        /// de los artículos del catálogo.
        /// </summary>
        public decimal? KgUnitario { get; set; }
    }
}

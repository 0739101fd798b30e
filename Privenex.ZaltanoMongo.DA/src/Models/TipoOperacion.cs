/*
 * An operation type with a code, description, optional default flag and non-nullable audit fields,
 * scoped by company.
 */
using MongoDB.Bson.Serialization.Attributes;
using System;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class TipoOperacion
    {
        public string EmpresaId { get; set; }

        public string Codigo { get; set; }

        public string Descripcion { get; set; }

        /// <summary>
        /// Null means unspecified, distinct from false.
        /// </summary>
        public bool? PorDefecto { get; set; }

        /// <summary>
        /// Non-nullable audit fields default to 0 and DateTime.MinValue.
        /// </summary>
        public int CreadoPor { get; set; }

        public string NombreCreadoPor { get; set; }

        public DateTime CreadoEl { get; set; }

        public int ModificadoPor { get; set; }

        public string NombreModificadoPor { get; set; }

        public DateTime ModificadoEl { get; set; }
    }
}

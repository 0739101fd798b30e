/*
 * A certification with a type, number, description and expiry date, audit fields, and the articles
 * it covers.
 */
using System;
using System.Collections.Generic;

namespace Privenex.Zaltano4.Entidades
{
    public class Certificacion
    {
        public string Id { get; set; }

        public string TipoId { get; set; }

        public string NombreTipo { get; set; }

        public string Numero { get; set; }

        public string Descripcion { get; set; }

        /// <summary>
        /// Non-nullable, so an unset expiry reads as DateTime.MinValue.
        /// </summary>
        public DateTime FechaVencimiento { get; set; }

        public int? ModificadoPor { get; set; }

        public string NombreModificadoPor { get; set; }

        public DateTime? ModificadoEl { get; set; }

        /// <summary>
        /// There is no initializer, so this is null until it is assigned.
        /// </summary>
        public List<CertificacionArticulo> Articulos { get; set; }
    }
}

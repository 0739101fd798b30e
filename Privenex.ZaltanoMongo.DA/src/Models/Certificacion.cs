/*
 * Certification stored in MongoDB with a required type and number, an expiry date, last-change
 * audit data and the catalog articles it covers. Validation reports repeated articles.
 */
using Privenex.Util.Ale;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models
{
	public class Certificacion : IValidatableObject
	{
		/// <summary>
		/// Id de Mongo
		/// </summary>
		[BsonId]
		[BsonRepresentation(BsonType.ObjectId)]
		[BsonIgnoreIfDefault]
		public string Id { get; set; }

		[Required]public string TipoId { get; set; }
		public string NombreTipo { get; set; }
		[Required]public string Numero { get; set; }
		public string Descripcion { get; set; }
		public DateTime FechaVencimiento { get; set; }

		public int? ModificadoPor { get; set; }
		public string NombreModificadoPor { get; set; }
		public DateTime? ModificadoEl { get; set; }

		public List<CertificacionArticulo> Articulos { get; set; }

		public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
		{
			List<ValidationResult> errores = new List<ValidationResult>();

			// Duplicates are keyed by the pair of catalog id and article id. A null list yields
			// null here, which is not true, so it passes.
			if (Articulos?.AnyDuplicates(a => (a.IdCatalogo, a.IdArticulo)) == true)
			{
				errores.Add(new ValidationResult("Hay articulos duplicados", new[] { nameof(Articulos) }));
			}

			return errores;
		}


	}


}

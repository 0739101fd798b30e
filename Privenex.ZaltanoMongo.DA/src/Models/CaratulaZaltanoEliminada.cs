using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Collections.Generic;

namespace Privenex.ZaltanoMongo.DA.Models
{
	// Caratula
	public class CaratulaZaltanoEliminada
	{
		/// <summary>
		/// Id de Mongo
		/// </summary>
		[BsonId]
		[BsonRepresentation(BsonType.ObjectId)]
		[BsonIgnoreIfDefault]
		public string Id { get; set; }

		/// <summary>
		/// Usuario del sistema que elimina. Eliminado por.
		/// </summary>
		public int? EliminadoPor { get; set; }
		/// <summary>
		/// The name is stored with the id because EliminadoPor may be null.
		/// </summary>
		public string NombreEliminadoPor { get; set; }
		/// <summary>
		/// Fecha de eliminación el registro.
		/// </summary>
		public DateTime FechaEliminacion { get; set; }

		/// <summary>
		/// The deleted cover sheet is embedded whole, keeping its own Id inside the nested
		/// document.
		/// </summary>
		public CaratulaZaltano Caratula { get; set; }
		/// <summary>
		/// Tasks and budgets are archived together with the cover sheet so the deletion can be
		/// traced.
		/// </summary>
		public List<TareaCaratula> Tareas { get; set; }
		public List<Presupuesto> Presupuestos { get; set; }
	}
}

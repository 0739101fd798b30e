/*
 * Base record that every event type here inherits: IDs, description, source, destination, optional
 * timestamps, process ID and error flag.
 */
using System;

namespace Privenex.LanviTix.Modelo.RensatixModel.Eventos
{
	public class Evento
	{
		public int ID { get; set; }
		public string Descripcion { get; set; }
		public long Source { get; set; }
		public long Destination { get; set; }
		public DateTime? Inserted { get; set; }
		public DateTime? Served { get; set; }
		public int ProcesoID { get; set; }
		public bool EsError { get; set; }
	}
}

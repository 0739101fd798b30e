/*
 * Status record for a ticket: its number, an optional date, a state and a list of timestamped
 * errors.
 */
using System;
using System.Collections.Generic;

namespace privenex.simi.entidades
{
	public class HistorialErrores
	{
		public enum Estado
		{
			/// <summary>
			/// Members take the values 0, 1 and 2 in order, and the aliases below reuse them, so
			/// Enum.ToString on one of these values may return either name.
			/// </summary>
			Pendiente,
			Error,
			OK,
			// Names the client (privenex.simi.cliente) reads for the same states.
			Procesando = Pendiente,
			ConError = Error,
			Finalizado_Ok = OK
		}

		public class Error
		{
			public string Mensaje { get; set; }

			public string TipoExcepcion { get; set; }

			public DateTime Fecha { get; set; }
		}

		public string NroTicket { get; set; }

		public DateTime? FechaTicket { get; set; }

		public Estado EstadoDespacho { get; set; }

		public List<Error> Errores { get; set; }
	}
}

namespace Privenex.LibProcesoSelderix.Entidades
{
	/// <summary>
	/// Only Valido lets a carátula be transferred.
	/// </summary>
	public enum EstadoArticuloSelderix
	{
		Valido,
		ErrorNcm,
		ErrorSufijos,
		ErrorNcmDistintos,
		ErrorCantidadEstadistica,
		ErrorFaltaKgNeto
	}
}

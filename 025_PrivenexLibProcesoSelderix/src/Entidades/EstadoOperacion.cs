namespace Privenex.LibProcesoSelderix.Entidades
{
	/// <summary>
	/// Progress states of an operation.
	/// </summary>
	public enum EstadoOperacion
	{
		Pendiente,
        PendienteDefinitiva,
		PendienteFechas,
		Completado,
		PendienteFechaEntrega,
		PendienteFechaLiberacion
	}
}

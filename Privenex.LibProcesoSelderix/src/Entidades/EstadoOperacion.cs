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
		PendienteFechaLiberacion,
		// Nombres con que los usa el Proceso Selderix (028): una operacion nueva queda pendiente de
		// devolucion, la impo definitiva devuelta queda pendiente de fechas y la facturada esta completa.
		Nueva = Pendiente,
		Impo_Definitiva = PendienteFechas,
		Facturado = Completado
	}
}

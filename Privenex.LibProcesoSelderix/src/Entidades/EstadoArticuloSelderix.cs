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
		ErrorFaltaKgNeto,
		/// <summary>
		/// Nombre con que el Proceso Selderix (028) marca un NCM invalido en el XML.
		/// </summary>
		Error = ErrorNcm,
		/// <summary>
		/// Articulo que no esta en el catalogo: se guarda sin validar y se devuelve tal cual.
		/// </summary>
		AptoParaVolver = 6
	}
}

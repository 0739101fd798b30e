namespace Privenex.LibProcesoSelderix.Entidades
{
	public enum TipoOperacion
	{
		Importacion,
		Exportacion,
		/// <summary>
		/// Explicit -1 keeps Importacion and Exportacion at 0 and 1.
		/// </summary>
		ImportacionDefinitiva = -1,
		// Nombres con que los usa el Proceso Selderix (028): mismos valores.
		SIMI = Importacion,
		Expo = Exportacion,
		ImpoDefinitiva = ImportacionDefinitiva,
		/// <summary>
		/// XML de importacion que no es SIMI (vista previa): no se importa.
		/// </summary>
		InvalidoOPendiente = -2,
	}
}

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
	}
}

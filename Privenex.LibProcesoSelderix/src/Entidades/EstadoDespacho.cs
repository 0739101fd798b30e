/*
 * Three states of a dispatch's return: not returned, returned, or failed.
 */
namespace Privenex.LibProcesoSelderix.Entidades
{
	public enum EstadoDespacho
	{
		NoDevuelto,
		DevolucionHecha,
		NoSePudoDevolver
	}
}

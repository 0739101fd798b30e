/*
 * Processing states numbered from 1, so the default value 0 names no state.
 */
namespace Privenex.LanviTix.Modelo.Enum
{
    public enum EstadoProcesoAvisoCargaEnum
    {
        Pendiente = 1,
        IniciandoSesion = 2,
        Procesando = 3,
        Finalizado = 4
    }
}

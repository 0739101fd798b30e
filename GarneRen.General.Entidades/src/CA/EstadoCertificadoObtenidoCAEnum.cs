/*
 * Certificate states: issued, revoked or denied, numbered 1 to 3.
 */
namespace GarneRen.General.Entidades.CA
{
    public enum EstadoCertificadoObtenidoCAEnum
    {
        Emitido = 1,
        Revocado = 2,
        Denegado = 3
    }
}

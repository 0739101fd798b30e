/*
 * Numbers the applications 1 to 5, so the default value 0 matches no member.
 */
namespace GarneRen.WebUtils.Entidades.Enums
{
    public enum AplicacionEnum
    {
        Facturacion = 1,
        Login = 2,
        Despachos = 3,
        Documentos = 4,
        Herramientas = 5
    }
}

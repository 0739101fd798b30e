/*
 * Defines three load results numbered 1 to 3, so 0 has no name.
 */
namespace Privenex.Despachos.Modelo.Enums
{
    public enum ResultadoCargaJsonEnum
    {
        Cargado = 1,
        Error = 2,
        Provisorio = 3,
    }
}

/*
 * Grid column kinds, implicitly numbered 1 to 4 from Texto.
 */
namespace GarneRen.General.Entidades.Grilla
{
    public enum TipoColumnaEnum
    {
        Texto = 1,
        Numerico,
        Fecha,
        CanalDespacho,
    }
}

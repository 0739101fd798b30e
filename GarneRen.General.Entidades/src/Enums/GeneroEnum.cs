/*
 * Gender values: female is 1, male is 2, and zero has no name.
 */
namespace GarneRen.General.Entidades.Enums
{
    public enum GeneroEnum
    {
        Femenino = 1,
        Masculino = 2
    }
}

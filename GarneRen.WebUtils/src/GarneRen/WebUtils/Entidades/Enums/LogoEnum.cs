/*
 * Velvanor shares the value 1 with Privenex2000, so both names parse to 1, and ToString of the
 * value 1 may return either name.
 */
namespace GarneRen.WebUtils.Entidades.Enums
{
    public enum LogoEnum
    {
        Privenex2000 = 1,
        Bank = 2,
        CAM = 3,
        Peltetor = 4,
        Pelratec = 5,
        LANLADEX = 6,
        // Otro nombre del logo de Privenex 2000 (como WebUtilsClaves.Velvanor)
        Velvanor = Privenex2000,
        // Logo del Coordinador (005)
        DorbeNor = 7
    }
}

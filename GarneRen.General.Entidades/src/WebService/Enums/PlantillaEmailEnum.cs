/*
 * Email templates numbered 1 to 9; Ninguna, value 5, sits mid-range, so no numeric bound separates
 * real templates from none.
 */
namespace GarneRen.General.Entidades.WebService.Enums
{
    public enum PlantillaEmailEnum
    {
        Privenex2000_General       = 1,
        Peltetor_General       = 2,
        Privenex2000_Clasifica     = 3,
        Pelratec                 = 4,
        Ninguna                 = 5,
        Privenex2000_SoloEncabezado= 6,
        Organizacion            = 7,
        Dalraren                 = 8,
        Administracion          = 9,
    }
}

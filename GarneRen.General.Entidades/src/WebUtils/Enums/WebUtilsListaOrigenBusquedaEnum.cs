/*
 * Search origin platforms 1 to 5; each Excel variant is its platform's value plus five, from 6 to
 * 10.
 */
namespace GarneRen.General.Entidades.WebUtils.Enums
{
    public enum WebUtilsListaOrigenBusquedaEnum
    {
        Web = 1,
        Windows = 2,
        Mac = 3,
        Android = 4,
        IOS = 5,

        ExcelWeb = 6,
        ExcelWindows = 7,
        ExcelMac = 8,
        ExcelAndroid = 9,
        ExcelIOS = 10
    }
}

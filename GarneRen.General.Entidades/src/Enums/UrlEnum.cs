/*
 * Selects a URL target by environment and by host or IP form; numbering starts at 0, so
 * default(UrlEnum) is Produccion, and the case-variant aliases reuse existing values.
 */
namespace GarneRen.General.Entidades.Enums
{
    public enum UrlEnum
    {
        Produccion    = 0,
        Test          = 1,
        Local         = 2,
        Produccion_IP = 3,
        Test_IP       = 4,
        Local_IP      = 5,
        ProduccionAzure = 6,
        // Otras grafías de los mismos destinos
        PRODUCCION    = Produccion,
        produccion    = Produccion,
        Prueba        = Test,
        test          = Test,
        local         = Local,
    }
}

/*
 * Member names are the lowercase extension text, and jpeg is 13 while jpg is 1, so the two never
 * compare equal.
 */
namespace GarneRen.WebUtils.Entidades.Enums
{
    public enum TipoArchivoEnum
    {
        jpg = 1,
        bmp = 2,
        png = 3,
        txt = 4,
        doc = 5,
        docx = 6,
        pdf = 7,
        xls = 8,
        xlsx = 9,
        xml = 10,
        ret = 11,
        musicxml = 12,
        jpeg = 13
    }
}

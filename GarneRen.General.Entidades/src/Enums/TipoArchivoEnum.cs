/*
 * File categories numbered 1 to 5: PDF, Word, Excel, image, video.
 */
namespace GarneRen.General.Entidades.Enums
{
    public enum TipoArchivoEnum
    {
        PDF = 1,
        Word = 2,
        Excel = 3,
        Imagen = 4,
        Video = 5
    }
}

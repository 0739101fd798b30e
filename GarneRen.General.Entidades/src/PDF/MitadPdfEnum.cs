/*
 * Left or right half of a PDF, numbered 1 and 2.
 */
namespace GarneRen.General.Entidades.PDF
{
    public enum MitadPdfEnum
    {
        Izquierda = 1,
        Derecha = 2
    }
}

/*
 * PDF text search mode: exact match 1 or contains 2.
 */
namespace GarneRen.General.Entidades.PDF
{
    public enum MetodoBusquedaTextoPDFEnum
    {
        Exacto = 1,
        Contiene = 2
    }
}

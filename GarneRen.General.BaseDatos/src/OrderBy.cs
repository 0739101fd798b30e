/*
 * Pairs a column name with a nullable TIpoOrderByEnum value.
 */
namespace GarneRen.General.BaseDatos
{
    public class OrderBy
    {
        public string NombreColumna { get; set; }

        public TIpoOrderByEnum? Tipo { get; set; }

    }
}

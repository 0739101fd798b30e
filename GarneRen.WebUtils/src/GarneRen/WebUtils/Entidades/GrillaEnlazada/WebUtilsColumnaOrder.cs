/*
 * Pairs a table and column with the names used to order by it, one for the screen and one for
 * Excel.
 */
namespace GarneRen.WebUtils.Entidades.GrillaEnlazada
{
    public class WebUtilsColumnaOrder
    {
        public string Tabla { get; set; }
        public string Columna { get; set; }
        public string ColumnaOrderBy { get; set; }
        public string ColumnaOrderByExcel { get; set; }
    }
}

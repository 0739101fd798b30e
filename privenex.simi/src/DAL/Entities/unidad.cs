/*
 * Holds a unit record as three strings: id, Descripcion and simple.
 */
namespace privenex.simi.DAL.Entities
{
    public class unidad
    {
        public string id { get; set; }
        public string Descripcion { get; set; }
        public string simple { get; set; }
    }
}

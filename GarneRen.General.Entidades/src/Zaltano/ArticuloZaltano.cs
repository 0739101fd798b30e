
namespace GarneRen.General.Entidades.Zaltano
{
    /// <summary>
    /// Artículo de un catálogo de la API Zaltano.
    /// </summary>
    public class ArticuloZaltano
    {
        public string CodigoCatalogo { get; set; }
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
    }
}

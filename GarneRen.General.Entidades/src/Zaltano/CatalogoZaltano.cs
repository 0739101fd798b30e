
namespace GarneRen.General.Entidades.Zaltano
{
    /// <summary>
    /// Catálogo de artículos de la API Zaltano.
    /// </summary>
    public class CatalogoZaltano
    {
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
    }
}

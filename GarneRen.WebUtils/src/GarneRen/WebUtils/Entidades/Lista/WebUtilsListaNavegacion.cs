/*
 * One navigation step of a list: an ID, a name and its position Orden.
 */
namespace GarneRen.WebUtils.Entidades.Lista
{
    public class WebUtilsListaNavegacion
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public int Orden { get; set; }
    }
}

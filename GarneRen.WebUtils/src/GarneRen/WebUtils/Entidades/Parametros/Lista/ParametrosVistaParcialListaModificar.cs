/*
 * Data for the edit view of one list object: the view and list IDs, the object, the controller
 * action for saving, and the window ID.
 */
namespace GarneRen.WebUtils.Entidades.Parametros.Lista
{
    public class ParametrosVistaParcialListaModificar
    {
        public string ID { get; set; }
        public string ListaID { get; set; }
        public object Objeto { get; set; }
        public string ControladorAccionModificar { get; set; }
        public string IdVentana { get; set; }
    }
}

/*
 * Request to add one object, given as a string, to the list with this ID.
 */
namespace GarneRen.WebUtils.Entidades.Lista
{
    public class WebUtilsListaParametrosAgregarObjeto
    {
        public string ID { get; set; }
        public string Objeto { get; set; }
    }
}

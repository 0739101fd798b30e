/*
 * A search parameter: property name, value, and whether it is Modificable.
 */
namespace GarneRen.WebUtils.Entidades.Lista
{
    public class WebUtilsListaParametroBusqueda
    {
        public string NombrePropiedad { get; set; }
        public string Valor { get; set; }
        public bool Modificable { get; set; }
    }
}

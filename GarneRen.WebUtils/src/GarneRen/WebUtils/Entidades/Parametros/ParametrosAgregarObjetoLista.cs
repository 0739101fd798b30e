namespace GarneRen.WebUtils.Entidades.Parametros
{
    /// <summary>
    /// Objeto (en JSON) a agregar en la tabla de una lista.
    /// </summary>
    public class ParametrosAgregarObjetoLista
    {
        public string ListaID { get; set; }
        public string JsonObjeto { get; set; }
    }
}

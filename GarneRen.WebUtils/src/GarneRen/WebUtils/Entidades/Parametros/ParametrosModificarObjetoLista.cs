namespace GarneRen.WebUtils.Entidades.Parametros
{
    /// <summary>
    /// Objeto (en JSON) a modificar en la tabla de una lista.
    /// </summary>
    public class ParametrosModificarObjetoLista
    {
        public string ListaID { get; set; }
        public string JsonObjeto { get; set; }
    }
}

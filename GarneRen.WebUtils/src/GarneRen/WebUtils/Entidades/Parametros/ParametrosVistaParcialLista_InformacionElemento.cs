namespace GarneRen.WebUtils.Entidades.Parametros {
    using System.Web;

    /// <summary>
    /// Identifies one element of a list by the list's ID and the element's ID, alongside the
    /// element object itself.
    /// </summary>
    public class ParametrosVistaParcialLista_InformacionElemento {
        public string ListaID { get; set; }
        public object Objeto { get; set; }
        public string ObjetoID { get; set; }

        public ParametrosVistaParcialLista_InformacionElemento() {

        }
    }
}

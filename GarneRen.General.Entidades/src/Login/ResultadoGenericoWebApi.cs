
namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Resultado genérico de una Web API del Login: si salió bien, código, mensaje y objeto devuelto.
    /// </summary>
    public class ResultadoGenericoWebApi
    {
        public bool OK { get; set; }
        public int? Codigo { get; set; }
        public string Mensaje { get; set; }
        public object Resultado { get; set; }
    }
}


namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Resultado simple de una Web API del Login.
    /// </summary>
    public class ResultadoWebApi
    {
        public bool OK { get; set; }
        public string Mensaje { get; set; }
    }
}

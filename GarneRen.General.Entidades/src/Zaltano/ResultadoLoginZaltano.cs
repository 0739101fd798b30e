
namespace GarneRen.General.Entidades.Zaltano
{
    /// <summary>
    /// Respuesta de api/Account/Login de la API Zaltano: el token para las llamadas siguientes.
    /// </summary>
    public class ResultadoLoginZaltano
    {
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
    }
}

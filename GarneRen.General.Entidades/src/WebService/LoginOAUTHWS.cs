
namespace GarneRen.General.Entidades.WebService
{
    /// <summary>
    /// Credenciales para el login OAuth.
    /// </summary>
    public class LoginOAUTHWS
    {
        public string username { get; set; }
        public string password { get; set; }
    }
}

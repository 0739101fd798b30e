
namespace GarneRen.General.Entidades.Zaltano
{
    /// <summary>
    /// Credenciales para api/Account/Login de la API Zaltano.
    /// </summary>
    public class LoginZaltano
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public int Proyecto { get; set; }
    }
}

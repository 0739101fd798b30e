/*
 * Carries a user ID, a password string and a Bank flag.
 */
namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesCambioPassword
    {
        public int UserId { get; set; }
        public string Password { get; set; }
        public bool Bank { get; set; }
    }
}

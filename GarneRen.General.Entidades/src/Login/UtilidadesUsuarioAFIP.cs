/*
 * Plain record with a CUIT, a password, a name and the owning user's UserId.
 */
namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesUsuarioAFIP
    {
        public string CUIT { get; set; }
        public string Password { get; set; }
        public string Nombre { get; set; }
        public int UserId { get; set; }
    }
}

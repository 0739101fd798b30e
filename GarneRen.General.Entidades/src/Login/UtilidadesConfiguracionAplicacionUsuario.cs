/*
 * One named configuration value stored as text. It can be tied to a configuration type, a user
 * configuration profile and a user ID, all of them nullable.
 */
namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesConfiguracionAplicacionUsuario
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public string Valor { get; set; }
        public int? TipoConfiguracionAplicacionID { get; set; }
        public int? PerfilConfiguracionAplicacionUsuarioID { get; set; }
        public int? UserId { get; set; }
    }
}

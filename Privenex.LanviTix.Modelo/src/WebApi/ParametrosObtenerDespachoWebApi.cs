/*
 * Request parameters naming one dispatch by DespachoID and the requesting user by UserId.
 */
namespace Privenex.LanviTix.Modelo.WebApi
{
    public class ParametrosObtenerDespachoWebApi
    {
        public int DespachoID { get; set; }
        public int UserId { get; set; }
    }
}

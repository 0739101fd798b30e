/*
 * Request body naming a DespachoID and the requesting UserId.
 */
namespace Privenex.LanviTix.Modelo.WebApi.Despacho
{
    public class Parametros_Despacho_PostObtenerDespacho
    {
        public int DespachoID { get; set; }

        public int UserId { get; set; }

        public Parametros_Despacho_PostObtenerDespacho()
        {

        }
    }
}

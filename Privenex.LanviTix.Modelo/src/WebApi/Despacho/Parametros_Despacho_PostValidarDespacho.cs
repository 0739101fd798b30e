/*
 * Request body naming the DespachoID to validate and the requesting UserId.
 */
namespace Privenex.LanviTix.Modelo.WebApi.Despacho
{
    public class Parametros_Despacho_PostValidarDespacho
    {
        public int DespachoID { get; set; }

        public int UserId { get; set; }

        public Parametros_Despacho_PostValidarDespacho()
        {

        }
    }
}

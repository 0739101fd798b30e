/*
 * Variant of ParametrosInsertarMensaje with no attachment; ServicioID and ClienteIdReceptor are
 * non-nullable, so an unset value reads as 0.
 */
namespace GarneRen.General.Entidades.Login
{
    public class ParametrosInsertarMensajeCliente
    {
        //----------------------------------------------------------------------------------
        public int UserId { get; set; }
        public string Texto { get; set; }
        public int ServicioID { get; set; }
        public int ClienteIdReceptor { get; set; }
        //----------------------------------------------------------------------------------
    }
}

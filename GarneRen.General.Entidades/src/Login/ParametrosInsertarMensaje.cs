/*
 * Carries a message to insert: sender UserId and Texto, plus optional ServicioID and
 * UserIdReceptor, which stay null when not given.
 */
namespace GarneRen.General.Entidades.Login
{
    public class ParametrosInsertarMensaje
    {
        //----------------------------------------------------------------------------------
        public int UserId { get; set; }
        public string Texto { get; set; }
        public int? ServicioID { get; set; }
        public int? UserIdReceptor { get; set; }
        /// <summary>
        /// Archivo and ExtensionArchivo are independent properties, so either may be set without
        /// the other.
        /// </summary>
        public byte[] Archivo { get; set; }
        public string ExtensionArchivo { get; set; }
        //----------------------------------------------------------------------------------
    }
}

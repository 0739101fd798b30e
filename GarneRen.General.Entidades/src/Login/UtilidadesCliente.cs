/*
 * Client summary with an ID, a client number, a name, a profile image as a Base64 string and a
 * count of unseen messages.
 */
using GarneRen.General.Entidades.WebUtils;

namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesCliente
    {
        public int ID { get; set; }
        public int NroCliente { get; set; }
        public string Nombre { get; set; }
        public string ImagenPerfilBase64 { get; set; }
        public int MensajesNoVistos { get; set; }
    }
}

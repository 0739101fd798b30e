/*
 * Carries one notification's descriptive text, mail subject and mail body, plus optional sender
 * and configuration user ids; it holds data only and has no behavior.
 */
namespace GarneRen.General.Entidades.WebUtils.Notificaciones
{
    public class WebUtilsInformacionNotificacion
    {
        public string ID { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public string AsuntoMail { get; set; }
        public string CuerpoMail { get; set; }

        public int? UserIdEmisor { get; set; }
        public int? UserIdConfiguracion { get; set; }

    }
}

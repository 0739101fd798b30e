using System.Collections.Generic;
using GarneRen.General.Entidades.WebService.Enums;

namespace GarneRen.General.Entidades.WebService
{
    /// <summary>
    /// E-mail a enviar por el servicio de e-mails.
    /// </summary>
    public class EmailWS
    {
        public string Asunto { get; set; }
        public string Cuerpo { get; set; }
        public List<string> EmailsDestinatarios { get; set; }
        public PlantillaEmailEnum Plantilla { get; set; }
        public RemitenteEmailEnum Remitente { get; set; }
        public bool Enviar { get; set; }

        public EmailWS()
        {
            EmailsDestinatarios = new List<string>();
        }
    }
}

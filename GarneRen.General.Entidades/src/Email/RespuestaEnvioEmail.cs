/*
 * Reports a send outcome through two flags and an error string.
 */
namespace GarneRen.General.Entidades.Email {

	public class RespuestaEnvioEmail {
		public bool Enviado{ get; set; }
		public string Error{ get; set; }
		public bool MailIncorrecto{ get; set; }		
	}

}

/*
 * Holds server, user and password strings, with no defaults or checks.
 */
namespace GarneRen.General.Entidades.Email {

	public class SMTP {
		public string Servidor { get; set; }
		public string Usuario { get; set; }
		public string Contraseña { get; set; }		
	}

}

/*
 * Carries one attachment as a name string plus raw file bytes.
 */
namespace GarneRen.General.Entidades.Email {

	public class ArchivoAdjunto {		
		public string Nombre { get; set; }
		public byte[] Archivo { get; set; }
	}

}

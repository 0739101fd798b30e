/*
 * Pairs a ContentID string with raw image bytes; neither is validated.
 */
namespace GarneRen.General.Entidades.Email {

	public class ImagenEmail {
		public string ContentID { get; set; }
		public byte[] Imagen { get; set; }
	}

}

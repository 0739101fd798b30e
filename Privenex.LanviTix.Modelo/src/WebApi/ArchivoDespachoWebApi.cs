/*
 * Request body pairing a user ID with a file's contents encoded as a Base64 string.
 */
namespace Privenex.LanviTix.Modelo.WebApi
{
    public class ArchivoDespachoWebApi
    {
        public int UserId { get; set; }
        public string ArchivoBase64  { get; set; }
  }
}

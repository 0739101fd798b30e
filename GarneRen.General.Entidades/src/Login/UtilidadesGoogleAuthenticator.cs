/*
 * Holds one authenticator enrollment: secret key, QR URL, pixels per QR module, installation code
 * and issuer ID, plus the SecretSslBase32 and Nuevo flags.
 */
namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesGoogleAuthenticator
    {
        public int ID { get; set; }
        public string ClaveSecreta { get; set; }
        public string CodigoUnicoIdentificacion { get; set; }
        public int EmisorID { get; set; }
        public string UrlQR { get; set; }
        public string CodigoInstalacion { get; set; }
        public bool SecretSslBase32 { get; set; }
        public int QrPixelsPorModulo { get; set; }
        public bool Nuevo { get; set; }
    }
}

/*
 * Options for a Google Authenticator view: an ID generated by
 * IdentificacionUtils.GenerarIDJavascript at construction, a unique identification code, the
 * issuer and the JavascriptCodigoValido script.
 */
using GarneRen.General;
using GarneRen.General.Entidades.Enums;

namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosVistaParcialWebUtilsGoogleAuthenticator
    {
        public string ID { get; set; }
        public string CodigoUnicoIdentificacion { get; set; }
        public EmisorGoogleAuthenticatorEnum Emisor { get; set; }
        public string JavascriptCodigoValido { get; set; }

        public ParametrosVistaParcialWebUtilsGoogleAuthenticator()
        {
            ID = IdentificacionUtils.GenerarIDJavascript();
        }
    }
}

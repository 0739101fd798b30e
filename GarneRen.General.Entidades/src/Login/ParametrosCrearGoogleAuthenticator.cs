/*
 * Holds the inputs for an authenticator setup: a CodigoUnicoIdentificacion string, an EmisorID,
 * and a Regenerar flag that defaults to false.
 */
namespace GarneRen.General.Entidades.Login
{
    public class ParametrosCrearGoogleAuthenticator
    {
        //----------------------------------------------------------------------------------
        public string CodigoUnicoIdentificacion { get; set; }
        public int EmisorID { get; set; }
        public bool Regenerar { get; set; }
        //----------------------------------------------------------------------------------
    }
}

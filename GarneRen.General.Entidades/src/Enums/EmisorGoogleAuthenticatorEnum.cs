namespace GarneRen.General.Entidades.Enums
{
    /// <summary>
    /// Emisores disponibles para el uso de Google Authenticator
    /// </summary>
    public enum EmisorGoogleAuthenticatorEnum
    {
        /// <summary>
        /// The only issuer defined, with value 1.
        /// </summary>
        Peltetor = 1,
    }
}

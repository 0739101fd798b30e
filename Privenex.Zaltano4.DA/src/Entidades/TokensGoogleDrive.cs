/*
 * Holds a single refresh token string for Google Drive access.
 */
namespace Privenex.Zaltano4.Entidades
{
    public class TokensGoogleDrive
    {
        public string RefreshToken { get; set; }
    }
}

namespace Privenex.Zaltano4.DA
{
    /// <summary>
    /// Respuesta de Account/Login y Account/Refresh: el par de tokens de la sesión.
    /// </summary>
    public class RespuestaToken
    {
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
    }
}

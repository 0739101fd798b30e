/*
 * Plain data holders with no behavior: an OAuth2 token response whose lowercase property names
 * match the standard OAuth2 response fields, a document-signing request, and an ID paired with a
 * hash.
 */
namespace GarneRen.General.Entidades.MinisterioModernizacion
{
    public class DefaultOAuth2AccessToken
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        /// <summary>
        /// Kept as text, so a caller needing the lifetime in seconds must parse it.
        /// </summary>
        public string expires_in { get; set; }
        public string scope { get; set; }
        public string callback_url { get; set; }
        public string jti { get; set; }
    }


    public class MinisterioFirmaDocumento
    {
        public string cuil{ get; set; }
        public string documento { get; set; }
        public string type { get; set; }
        public string metadata { get; set; }
        public string urlRedirect { get; set; }
    }

    public class MinisterioMetaDataDocumento 
    {
        public int ID { get; set; }
        public string Hash { get; set; }
    }
}

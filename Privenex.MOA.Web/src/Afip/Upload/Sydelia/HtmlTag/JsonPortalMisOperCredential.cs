/*
 * A sign and token string pair, both null until set.
 */
using Privenex.MOA.Web.HtmlTag;

namespace Privenex.Afip.Upload.Sydelia.HtmlTag
{
    public class JsonPortalMisOperCredential
    {
        public string sign { get; set; }
        public string token { get; set; }
    }



}

/*
 * Makes the help pages show a fixed text sample, instead of a generated one, for the
 * application/bson media type.
 */
using System.Web;
using System.Web.Http;

namespace Privenex.Coordinador.Api.Areas.HelpPage
{
    public static class HelpPageConfig
    {
        public static void Register(HttpConfiguration config)
        {
            config.SetSampleForMediaType(new TextSample("Binary JSON content. See http://bsonspec.org for details."), new System.Net.Http.Headers.MediaTypeHeaderValue("application/bson"));
        }
    }
}

/*
 * Turns a Web API action description into a string that can serve as an ID in help-page URLs.
 * GetFriendlyId splits the relative route at '?'. It flattens the path part by turning slashes
 * into dashes and dropping braces, then appends the query-string key names joined by underscores.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Http.Description;

namespace Privenex.Coordinador.Api.Areas.HelpPage
{
    /// <summary>
    /// Extension methods for <see cref="ApiDescription"/>.
    /// </summary>
    public static class ApiDescriptionExtensions
    {
        /// <summary>
        /// Generates an URI-friendly ID for the <see cref="ApiDescription"/>. E.g. "Get-Values-id_name" instead of "GetValues/{id}?name={name}"
        /// </summary>
        /// <param name="description">The <see cref="ApiDescription"/>.</param>
        /// <returns>The ID as a string.</returns>
        public static string GetFriendlyId(this ApiDescription description)
        {
            string path = description.RelativePath;
            string[] urlParts = path.Split('?');
            string localPath = urlParts[0];
            string queryKeyString = null;
            if (urlParts.Length > 1)
            {
                string query = urlParts[1];
                // Only key names survive, so "name={name}&x.y={v}" gives "name_x.y", whose dot
                // becomes a dash below.
                string[] queryKeys = HttpUtility.ParseQueryString(query).AllKeys;
                queryKeyString = String.Join("_", queryKeys);
            }

            StringBuilder friendlyPathBuilder = new StringBuilder();
            // Example: GET with "GetValues/{id}?name={name}" yields "GET-GetValues-id" here and
            // "GET-GetValues-id_name" once the query keys are appended.
            friendlyPathBuilder.AppendFormat("{0}-{1}",
                description.HttpMethod.Method,
                localPath.Replace("/", "-").Replace("{", String.Empty).Replace("}", String.Empty));
            if (queryKeyString != null)
            {
                friendlyPathBuilder.AppendFormat("_{0}", queryKeyString.Replace('.', '-'));
            }
            return friendlyPathBuilder.ToString();
        }
    }
}

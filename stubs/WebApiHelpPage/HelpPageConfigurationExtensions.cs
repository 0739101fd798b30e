// Stands in for the Microsoft.AspNet.WebApi.HelpPage package (not served; the package adds its source to the web
// application under <RootNamespace>.Areas.HelpPage, so these files are compiled into 003): the members 003's
// HelpPageConfig calls, TextSample and HttpConfiguration.SetSampleForMediaType. The samples are kept in the
// configuration's Properties, per media type; the help controller and its views are not part of the project.
using System;
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Web.Http;

namespace Privenex.Coordinador.Api.Areas.HelpPage
{
    /// <summary>A sample shown as plain text for a media type.</summary>
    public class TextSample
    {
        public TextSample(string text)
        {
            Text = text ?? throw new ArgumentNullException(nameof(text));
        }

        public string Text { get; }

        public override string ToString() => Text;
    }

    public static class HelpPageConfigurationExtensions
    {
        const string ClaveMuestras = "HelpPage.SamplesByMediaType";

        public static void SetSampleForMediaType(this HttpConfiguration config, object sample, MediaTypeHeaderValue mediaType)
        {
            Muestras(config)[mediaType.MediaType] = sample;
        }

        static IDictionary<string, object> Muestras(HttpConfiguration config)
        {
            return (IDictionary<string, object>)config.Properties.GetOrAdd(ClaveMuestras, _ => new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase));
        }
    }
}

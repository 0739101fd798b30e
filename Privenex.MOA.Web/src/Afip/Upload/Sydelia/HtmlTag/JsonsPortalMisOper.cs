/*
 * Plain property shapes for a JSON payload: JsonPortalMisOper holds an adherido string and a
 * nested servicion object. Every property is a string, so flags and numbers are carried as text,
 * and a serializer binding by name needs keys spelled exactly as these lower-case or camel-case
 * names.
 */
using Privenex.MOA.Web.HtmlTag;

namespace Privenex.Afip.Upload.Sydelia.HtmlTag
{
    public class JsonPortalMisOper
    {

        public string adherido { get; set; }
        public servicion servicio { get; set; }

        
    }

    public class servicion
    {
        public string borrable { get; set; }
        public string buttontext { get; set; }
        public string delegable { get; set; }
        public string descriptiontext { get; set; }
        public string dn { get; set; }
        public string hasFilter { get; set; }
        public string nivel { get; set; }
        public string offline { get; set; }
        public string orgName { get; set; }
        public string pedible { get; set; }
        public string presencial { get; set; }
        public string serviceName { get; set; }
        public string serviceType { get; set; }
        public string ticketversion { get; set; }
        public string url { get; set; }
        public string visible { get; set; }
        /// <summary>
        /// The @ only escapes the C# keyword, so the property's actual name is default.
        /// </summary>
        public string @default { get; set; }
    }


}

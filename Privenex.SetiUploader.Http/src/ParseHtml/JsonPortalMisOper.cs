/*
 * Gives property shapes for deserializing JSON whose keys match the property names. Every value is
 * a string, and servicio holds the nested service object.
 */
namespace Privenex.SetiUploader.ParseHtml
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
        /// The @ prefix allows the C# keyword default to name the property that maps the "default"
        /// key.
        /// </summary>
        public string @default { get; set; }
    }

    /// <summary>
    /// Carries the sign and token pair, both as strings.
    /// </summary>
    public class JsonPortalMisOperCredential
    {
        public string sign { get; set; }
        public string token { get; set; }
    }
}

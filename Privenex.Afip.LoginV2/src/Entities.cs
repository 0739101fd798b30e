/*
 * Declares plain data holders for the results of the login steps. ResponseAfip carries a result
 * code, a message and an exception text. The other classes group an HTML form with its hidden
 * inputs, a service description, or a sign and token pair. ResponseLoginClave wraps a ResponseAfip
 * together with whichever next-step form was filled in. ResponseAppAfip wraps a ResponseAfip
 * together with the chosen service and its credential.
 */
using Privenex.ParseHtmlV2;

namespace Privenex.Afip.LoginV2
{
    public class SelectSystemAfip
    {
        /// <summary>
        /// Unlike the classes below, this one creates its form and both hidden inputs up front, so
        /// none of them is null on a new instance.
        /// </summary>
        public HtmlFormAfip myform = new HtmlFormAfip();
        public InputHiddenAfip hiddenToken = new InputHiddenAfip();
        public InputHiddenAfip hiddenSign = new InputHiddenAfip();
    };

    public class SelectPortalCfAfip
    {
        /// <summary>
        /// Both fields start null, so readers must check them before use.
        /// </summary>
        public HtmlFormAfip form = null;
        public InputHiddenAfip input = null;
    };

    public class FormLoginOTP
    {
        public HtmlFormAfip form = null;
        public InputHiddenAfip inputUserName = null;
        public InputHiddenAfip inputOTP = null;
        public InputHiddenAfip inputViewState = null;
        /// <summary>
        /// Returns true only when the form and all three inputs are non-null. If any one of them is
        /// missing, the whole object counts as not valid.
        /// </summary>
        public bool isValited()
        {
            return form != null && inputUserName != null && inputOTP != null && inputViewState != null;
        }
    };

    public class ResponseLoginClave
    {
        public ResponseAfip Response = null;

        public FormLoginOTP FormOTP = null;
        public SelectPortalCfAfip FormPortalLogin = null;
        public HtmlFormAfip form = null;
        public InputHiddenAfip input = null;

        /// <summary>
        /// Starts false. Nothing in this class ties this flag to FormOTP being set, so the two
        /// agree only if the code filling this object sets both.
        /// </summary>
        public bool RequiereOTP = false;
    }


    public class ResponseAppAfip
    {
        public ResponseAfip Response = null;
        public ServicioAdheridoAfip AppSelected = null;
        public ServiceCredentialAfip ServiceCredential = null;
        /// <summary>
        /// Stores the three arguments as given, with no null checks.
        /// </summary>
        public ResponseAppAfip(ResponseAfip responseAfip, ServicioAdheridoAfip appSelected, ServiceCredentialAfip serviceCredential)
        {
            Response = responseAfip;
            AppSelected = appSelected;
            ServiceCredential = serviceCredential;
        }

    }



    public class ResponseAfip
    {
        /// <summary>
        /// A parameterless instance reports OK with an empty Message and MessageException, so a
        /// default ResponseAfip reads as success.
        /// </summary>
        public RESPONSE_CODE Code = RESPONSE_CODE.OK;
        public string Message = "";
        public string MessageException = "";

        public ResponseAfip()
        {
        }
        /// <summary>
        /// With this overload, MessageException keeps its empty default.
        /// </summary>
        public ResponseAfip(RESPONSE_CODE code, string msg)
        {
            Code = code;
            Message = msg;
        }
        public ResponseAfip(RESPONSE_CODE code, string msg, string msgException)
        {
            Code = code;
            Message = msg;
            MessageException = msgException;
        }


    }

    /// <summary>
    /// Matches ServicioAfip field for field, except that offline and publickey are string here but
    /// object there.
    /// </summary>
    public class AplicativosAfip
    {
        public bool borrable { get; set; }
        public string buttontext { get; set; }
        public bool delegable { get; set; }
        public string descriptiontext { get; set; }
        public object dn { get; set; }
        public bool hasFilter { get; set; }
        public int nivel { get; set; }
        public string offline { get; set; }
        public string orgName { get; set; }
        public bool pedible { get; set; }
        public bool presencial { get; set; }
        public string publickey { get; set; }
        public string serviceName { get; set; }
        public string serviceType { get; set; }
        public string ticketversion { get; set; }
        public string url { get; set; }
        public bool visible { get; set; }
        /// <summary>
        /// The @ prefix lets the keyword default serve as a property name.
        /// </summary>
        public bool @default { get; set; }
    }

    public class ServicioAdheridoAfip
    {
        public bool adherido { get; set; }
        /// <summary>
        /// This property is never assigned in this class, so it stays null until set.
        /// </summary>
        public ServicioAfip servicio { get; set; }
    }


    public class ServicioAfip
    {
        public bool borrable { get; set; }
        public string buttontext { get; set; }
        public bool delegable { get; set; }
        public string descriptiontext { get; set; }
        public object dn { get; set; }
        public bool hasFilter { get; set; }
        public int nivel { get; set; }
        public object offline { get; set; }
        public string orgName { get; set; }
        public bool pedible { get; set; }
        public bool presencial { get; set; }
        public object publickey { get; set; }
        public string serviceName { get; set; }
        public string serviceType { get; set; }
        public string ticketversion { get; set; }
        public string url { get; set; }
        public bool visible { get; set; }
        public bool @default { get; set; }
    }



    public class ServiceCredentialAfip
    {
        public string sign { get; set; }
        public string token { get; set; }

    }
}

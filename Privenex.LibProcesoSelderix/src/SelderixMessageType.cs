/*
 * String constants giving the message type codes for import and export customs documents and
 * information messages.
 */
namespace Privenex.LibProcesoSelderix
{
    public class SelderixMessageType
    {
        public const string DevolucionImpo = "DOC_ADUANA";
        public const string DevolucionExpo = "DOC_ADUANA_EXP";
        public const string DevolucionInfoImpo = "DOC_INFO_IMPO";
        public const string DevolucionInfoExpo = "DOC_INFO_EXPO";
	

	}
}

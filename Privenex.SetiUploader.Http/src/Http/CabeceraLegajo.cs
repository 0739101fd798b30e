/*
 * Holds the outcome of one upload: a ResultadoUpload code, which starts as OK, plus an error
 * message and record fields, all strings starting empty.
 */
namespace Privenex.SetiUploader.Http
{
    public class CabeceraLegajo
    {
        private ResultadoUpload _Code = ResultadoUpload.OK;
        private string _MessageError = "";
        private string _Legajo = "";
        private string _Estado = "";
        private string _TipoDepositario = "";
        private string _CodDocumento = "";
        private string _NroTicket = "";
        private string _Ratifica = "";
        public string NroTicket
        {
            get { return _NroTicket; }
            set { _NroTicket = value; }
        }
        public ResultadoUpload Code
        {
            get { return _Code; }
            set { _Code = value; }
        }
        public string MessageError
        {
            get { return _MessageError; }
            set { _MessageError = value; }
        }
        public string Legajo
        {
            get { return _Legajo; }
            set { _Legajo = value; }
        }
        public string Estado
        {
            get { return _Estado; }
            set { _Estado = value; }
        }


        public string TipoDepositario
        {
            get { return _TipoDepositario; }
            set { _TipoDepositario = value; }
        }


        public string CodDocumento
        {
            get { return _CodDocumento; }
            set { _CodDocumento = value; }
        }

        public string Ratifica
        {
            get { return _Ratifica; }
            set { _Ratifica = value; }
        }
        

        /// <summary>
        /// The lower-case name does not override Object.ToString. The text leaves out Estado and
        /// Ratifica and lists the code, the message, Legajo, TipoDepositario, CodDocumento and
        /// NroTicket.
        /// </summary>
        public string toString()
        {
            string txt = "";

            txt = "CodigoError : " + _Code.ToString() + 
                " MessageError :" + _MessageError +
                " Legajo :" + _Legajo + 
                " TipoDepositario :" + _TipoDepositario + 
                " CodDocumento :" + _CodDocumento + 
                " NroTicket :" + _NroTicket ;

            return txt;
        }
        
    }
}

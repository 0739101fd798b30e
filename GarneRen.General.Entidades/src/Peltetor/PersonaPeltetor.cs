/*
 * Holds one person's data: document number and type, names, a code with its type, user name,
 * current and previous email, two image byte arrays, OTP settings, AutoridadRegistroID,
 * certificate and signer flags, security and key-storage IDs, a user ID and request text.
 */
namespace GarneRen.General.Entidades.Peltetor
{
    public class PersonaPeltetor
    {
        /// <summary>
        /// NumeroDocumento is a non-nullable int, so an unset value reads as 0, and values above
        /// 2,147,483,647 cannot be stored.
        /// </summary>
        public int NumeroDocumento
        {
            get;
            set;
        }
        public int? TipoDocumentoID
        {
            get;
            set;
        }
        public string Nombre
        {
            get;
            set;
        }
        public string Apellido
        {
            get;
            set;
        }
        public int? TipoCodigoID
        {
            get;
            set;
        }
        public string Codigo
        {
            get;
            set;
        }
        public string UserName
        {
            get;
            set;
        }
        public string Email
        {
            get;
            set;
        }
        /// <summary>
        /// EmailAnterior is a separate text field next to Email, and nothing here links the two.
        /// </summary>
        public string EmailAnterior
        {
            get;
            set;
        }
        /// <summary>
        /// Both image fields hold raw bytes with no format recorded here, and they start null.
        /// </summary>
        public byte[] ImagenFirma
        {
            get;
            set;
        }
        public byte[] ImagenCara
        {
            get;
            set;
        }
        /// <summary>
        /// The OTP fields and the other nullable IDs are int?, so null means unset.
        /// AutoridadRegistroID and UserID are plain int and read 0 when unset.
        /// </summary>
        public int? IdOTP
        {
            get;
            set;
        }
        public int? TipoOTP
        {
            get;
            set;
        }
        public int? TarjetaCoordenadas
        {
            get;
            set;
        }
        public int AutoridadRegistroID
        {
            get;
            set;
        }
        /// <summary>
        /// Three independent booleans, each false by default.
        /// </summary>
        public bool CertificadoFisica
        {
            get;
            set;
        }
        public bool CertificadoJuridica
        {
            get;
            set;
        }
        public bool PuedeUsarFirmador
        {
            get;
            set;
        }
        public int? NivelSeguridadID
        {
            get;
            set;
        }
        public int? AlmacenamientoClaveID
        {
            get;
            set;
        }
        public int UserID
        {
            get;
            set;
        }
        public string Request
        {
            get;
            set;
        }
    }
}

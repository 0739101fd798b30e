/*
 * Plain data holder for values read from a certificate, grouped into issuer, subject and
 * alternative name fields, with enums for the certifying authority kind and the certificate kind;
 * it has no logic, so filling it and reading it is up to callers.
 */
namespace GarneRen.General.Entidades
{
    public class InformacionCertificado
    {
        public TipoAutoridadCertificanteEnum TipoAutoridadCertificante { get; set; }
        public TipoCertificadoEnum TipoCertificado { get; set; }

        #region Issuer
        public string Issuer_CN { get; set; }
        public string Issuer_SerialNumber { get; set; }
        /// <summary>
        /// Nullable, so an unknown serial number kind stays null instead of taking the enum's
        /// default member; the subject and alternative name kinds work the same way.
        /// </summary>
        public TipoSerialNumberEnum? Issuer_SerialNumber_Tipo { get; set; }
        public string Issuer_O { get; set; }
        public string Issuer_S { get; set; }
        public string Issuer_C { get; set; }
        #endregion

        #region Subject
        public string Subject_CN { get; set; }
        public string Subject_SerialNumber { get; set; }
        public TipoSerialNumberEnum? Subject_SerialNumber_Tipo { get; set; }
        public string Subject_O { get; set; }
        public string Subject_OU { get; set; }
        public string Subject_C { get; set; }
        #endregion

        #region Alternative Name
        public string AlternativeName_CN { get; set; }
        public string AlternativeName_SerialNumber { get; set; }
        public TipoSerialNumberEnum? AlternativeName_SerialNumber_Tipo { get; set; }
        public string AlternativeName_T { get; set; }
        #endregion
    }
}

/*
 * Settings row holding an FTP folder, port and login, plus a mail sender, recipient, host, port,
 * login and an SSL flag. Id is the key by naming convention, and the int ports default to zero
 * when unset.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.LibProcesoSelderix.Entidades
{
    public class ParametrosProcesoSelderix
    {
        public int Id { get; set; }
        public string CarpetaFtpInterlog { get; set; }
        public int PuertoFtpInterlog { get; set; }
        public string NombreUsuarioFtpInterlog { get; set; }
        public string PasswordFtpInterlog { get; set; }
        public string EmailDesde { get; set; }
        public string EmailPara { get; set; }
        public string HostEmail { get; set; }
        public int PuertoEmail { get; set; }
        public string NombreUsuarioEmail { get; set; }
        public string PasswordEmail { get; set; }
        public bool UsarSSLEmail { get; set; }
    }
}

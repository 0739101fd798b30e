/*
 * Holds shared settings: string keys named for an FTP folder, FTP user name and password, and an
 * XML folder, plus the page size used by XmlDA's paging.
 */
namespace Privenex.LibWebServiceEvritra
{
    public class ConstantesWebService
    {
        public const string ClaveCarpetaFtp = "CarpetaFtp";
        public const string ClaveUserNameFtp = "UserNameFtp";
        public const string ClavePasswordFtp = "PasswordFtp";
        public const string ClaveCarpetaXml = "CarpetaXml";
        public const int ElementosPorPagina = 20;
    }
}

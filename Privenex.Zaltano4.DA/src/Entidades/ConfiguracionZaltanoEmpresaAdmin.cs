/*
 * Company-level admin settings: a logo flag plus the same autonumbering flag and mask that the
 * customer-level admin class has.
 */
namespace Privenex.Zaltano4.Entidades
{
    public class ConfiguracionZaltanoEmpresaAdmin
    {
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public bool? TieneLogo { get; set; }
        public bool? UsarAutonumerico { get; set; }
        public string MascaraAutonumerico { get; set; }
    }
}

/*
 * Customer-level admin settings: a Google Drive user name, two nullable autonumbering flags and a
 * mask string.
 */
namespace Privenex.Zaltano4.Entidades
{
    public class ConfiguracionZaltanoAdmin
    {
        public int NroClientePrivenex { get; set; }
        public string UsuarioGoogleDrive { get; set; }
        public bool? AutonumericoPorEmpresa { get; set; }
        public bool? UsarAutonumerico { get; set; }
        public string MascaraAutonumerico { get; set; }
    }
}

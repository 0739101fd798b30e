namespace Privenex.ZaltanoMongo.DA.Models
{
    public class ConfiguracionZaltanoAdmin
    {
        public int NroClientePrivenex { get; set; }
        public string UsuarioGoogleDrive { get; set; }
        public bool? AutonumericoPorEmpresa { get; set; }
        public bool? UsarAutonumerico { get; set; }
        public string MascaraAutonumerico { get; set; }
        // Se usa cuando el cliente no tiene configuracion guardada.
        public static readonly ConfiguracionZaltanoAdmin ConfiguracionPorDefecto = new ConfiguracionZaltanoAdmin();
    }
}

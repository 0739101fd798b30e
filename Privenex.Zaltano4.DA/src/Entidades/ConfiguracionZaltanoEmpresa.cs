/*
 * Company-level settings keyed by EmpresaId. Every option, including the default PestañaCaratula
 * tab, is nullable, so null means not set.
 */
namespace Privenex.Zaltano4.Entidades
{
    public class ConfiguracionZaltanoEmpresa
    {
        public string EmpresaId { get; set; }
        public bool? EnviarComisionesAExteriorEnCero { get; set; }
        public bool? MostrarEstadoEnGrillaArticuloCatalogo { get; set; }
        public PestañaCaratula? PestañaCaratulaPorDefecto { get; set; }
        public bool? MantenerDatosAlGuardarSubitem { get; set; }
    }
}

/*
 * Per-customer settings. The two nullable flags may be null, leaving the choice to whatever reads
 * them. The other fields default to false and 0.
 */
namespace Privenex.Zaltano4.Entidades
{
    public class ConfiguracionZaltano
    {
        public int NroClientePrivenex { get; set; }
        public bool ModificarArticuloAlGuardarSubitem { get; set; }
        public int CantidadMaximaRegistrosBusqueda { get; set; }
        public bool? BloquearCaratulaAlTransferirAlRensatix { get; set; }
        public bool? CruzarConCatalogoEnProcesoExcel { get; set; }
    }
}

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class ConfiguracionZaltano
    {
        public int NroClientePrivenex { get; set; }
        public bool ModificarArticuloAlGuardarSubitem { get; set; }
        public int CantidadMaximaRegistrosBusqueda { get; set; }
        public bool? BloquearCaratulaAlTransferirAlRensatix { get; set; }
        public bool? CruzarConCatalogoEnProcesoExcel { get; set; }
        // Se usa cuando el cliente no tiene configuracion guardada.
        public static readonly ConfiguracionZaltano ConfiguracionPorDefecto = new ConfiguracionZaltano();
    }
}

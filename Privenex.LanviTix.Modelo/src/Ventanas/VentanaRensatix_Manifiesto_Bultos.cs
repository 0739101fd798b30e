/*
 * Defines two window payloads, one plain and one _Error, with identical string properties
 * CodigoPuertoAeropuerto, ValorDocumentoTransporte and PresenciaDocumentoTransporte; neither sets
 * defaults, so all start null.
 */
namespace Privenex.LanviTix.Modelo.Ventanas
{
    public class VentanaRensatix_Manifiesto_Bultos_Error : VentanaRensatixEvents
    {
        public string CodigoPuertoAeropuerto { get; set; }
        public string ValorDocumentoTransporte { get; set; }
        public string PresenciaDocumentoTransporte { get; set; }
    }

    public class VentanaRensatix_Manifiesto_Bultos : VentanaRensatixEvents
    {
        public string CodigoPuertoAeropuerto { get; set; }
        public string ValorDocumentoTransporte { get; set; }
        public string PresenciaDocumentoTransporte { get; set; }
    }
}

namespace GarneRen.WebUtils.Entidades
{
    /// <summary>
    /// Conversaciones sin solucionar y mensajes sin leer de cada servicio de la mesa de ayuda.
    /// </summary>
    public class WebUtilsEstadosServicios
    {
        public int NoSolucionadosClasifica { get; set; }
        public int NoSolucionadosCobranzas { get; set; }
        public int NoSolucionadosFacturacion { get; set; }
        public int NoSolucionadosFirmaDigital { get; set; }
        public int NoSolucionadosInternet { get; set; }
        public int NoSolucionadosRensatix { get; set; }
        public int NoSolucionadosSoftware { get; set; }
        public int NoSolucionadosVentas { get; set; }
        public int NoLeidosClasifica { get; set; }
        public int NoLeidosCobranzas { get; set; }
        public int NoLeidosFacturacion { get; set; }
        public int NoLeidosFirmaDigital { get; set; }
        public int NoLeidosInternet { get; set; }
        public int NoLeidosRensatix { get; set; }
        public int NoLeidosSoftware { get; set; }
        public int NoLeidosVentas { get; set; }
    }
}

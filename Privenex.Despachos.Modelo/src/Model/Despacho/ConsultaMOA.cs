using System;

namespace Privenex.Despachos.Modelo.Model.Despacho
{
    /// <summary>
    /// Última consulta a MOA de cada despachante y tipo de consulta (el historial queda en HistorialConsultaMOA).
    /// </summary>
    public class ConsultaMOA
    {
        public int ID { get; set; }
        public DateTime MOAMessageDateTimeSent { get; set; }
        public DateTime MOAMessageDateTimeReceived { get; set; }
        public DateTime FechaSistema { get; set; }
        public string CuitDespachante { get; set; }
        public int TipoConsultaMOAID { get; set; }
        public TipoConsultaMOA TipoConsultaMOA { get; set; }
        public DateTime FechaConsulta { get; set; }
        public DateTime FechaInicio { get; set; }
        public DateTime FechaFin { get; set; }
    }
}

namespace Privenex.Despachos.Modelo.Model.Despacho.ViewModels
{
    /// <summary>
    /// Vista de un bloqueo del reintegro, con las fechas como texto.
    /// </summary>
    public class Despacho_ReintegrosBloqueosView
    {
        public int ID { get; set; }
        public int Despacho_ReintegrosID { get; set; }
        public string CodigoBloqueo { get; set; }
        public string Descripcion { get; set; }
        public string Motivo { get; set; }
        public string DescripcionMotivo { get; set; }
        public string FechaInicio { get; set; }
        public string FechaFin { get; set; }
        public string Observaciones { get; set; }
    }
}

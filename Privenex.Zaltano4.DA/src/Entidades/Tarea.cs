/*
 * Task definition per customer and company, with a default reportable flag and an optional state
 * flag.
 */
namespace Privenex.Zaltano4.Entidades
{
    public class Tarea
    {
        public string Id { get; set; }
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public string Nombre { get; set; }
        public bool ReportablePorDefecto { get; set; }
        public bool? LlevaEstado { get; set; }
    }
}

/*
 * Pairs a description with a count, one row of a report.
 */
namespace Privenex.Despachos.Modelo.Reportes
{
    public class ReporteSQL
    {
        public string Descripcion { get; set; }
        public int Cantidad { get; set; }

    }
}

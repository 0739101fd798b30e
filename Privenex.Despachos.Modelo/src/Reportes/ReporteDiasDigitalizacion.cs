/*
 * Declares a report type that has no members.
 */
namespace Privenex.Despachos.Modelo.Reportes
{
    public class ReporteDiasDigitalizacion
    {
    }
}

/*
 * Gross income tax condition: Inscripto (0, the default), NoInscripto or Exento.
 */
namespace Privenex.ZaltanoMongo.DA.Models
{
    public enum CondicionIngresosBrutos
    {
        Inscripto,
        NoInscripto,
        Exento
    }
}

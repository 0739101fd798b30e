/*
 * Outcome of a Rensatix validation: Pendiente (0, the default), Valido or Invalido.
 */
namespace Privenex.ZaltanoMongo.DA.Models.ValidacionRensatix
{
    public enum ResultadoValidacionRensatix
    {
        Pendiente, Valido, Invalido
    }
}

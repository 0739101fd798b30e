/*
 * Whether a caratula task is done: NoRealizada (0, the default) or Realizada.
 */
namespace Privenex.ZaltanoMongo.DA.Models
{
    public enum EstadoTareaCaratula
    {
        NoRealizada,
        Realizada
    }
}

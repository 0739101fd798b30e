/*
 * Reports progress as text through one awaitable call.
 */
using System.Threading.Tasks;

namespace Privenex.Zaltano4.DA
{
    public interface IProgresoArmadoItems
    {
        Task EnviarMensajeProgreso(string mensaje);
    }
}

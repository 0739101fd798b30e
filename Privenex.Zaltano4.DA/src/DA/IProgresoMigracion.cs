/*
 * Reports progress as a maximum value and a current value.
 */
namespace Privenex.Zaltano4.DA
{
    public interface IProgresoMigracion
    {
        void SetMaximo(int maximo);
        void SetProgreso(int valor);
    }
}

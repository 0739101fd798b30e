/*
 * Chooses the export duty cap to apply: none or one of four cap options.
 */
namespace Privenex.Zaltano4.DA
{
    public enum TopeDerechoExpo
    {
        Ninguno,
        Tope3Pesos,
        Tope4Pesos,
        Tope3PesosAdicional12,
        Tope4PesosAdicional12
    }
}

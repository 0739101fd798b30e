namespace Privenex.Zaltano4.DA
{
    /// <summary>
    /// muestra si el orden es ascendente o descendente, depende de donde se use.
    /// </summary>
    public enum Ordenamiento
    {
        /// <summary>
        /// Ascending is the default value (0).
        /// </summary>
        Ascendente,
        Descendente
    }

}

namespace Privenex.Zaltano4.DA
{
    /// <summary>
    /// Nivel de mensajes de log. 5 niveles. De 0 (mas detallados) a 4 (mas graves).
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// niveles mas detallados, y de mucho volumen, se usa para desarrollo
        /// </summary>
        Debug,
        /// <summary>
        /// mensajes informativos, sin errores
        /// </summary>
        Info,
        /// <summary>
        /// mensajes de advertencia no son errores, pero hay cosas que revisar
        /// </summary>
        Warn,
        /// <summary>
        /// mensajes de error importantes, preocupantes. No debe ocurrir
        /// </summary>
        Error,
        /// <summary>
        /// mensajes muy graves, no debe ocurrir, criticos
        /// </summary>
        Fatal
    }
}

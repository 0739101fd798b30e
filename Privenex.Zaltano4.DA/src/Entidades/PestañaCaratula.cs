namespace Privenex.Zaltano4.Entidades
{
    /// <summary>
    /// Las pestañas de la carátula en las que se le puede mostrar al usuario alguna notificación.
    /// </summary>
    public enum PestañaCaratula
    {
        /// <summary>
        /// Operacion is the default value (0).
        /// </summary>
        Operacion,
        Carpeta,
        // Nombres con que los usa la versión de las pantallas (040); valen lo mismo que el miembro indicado.
        DatosCarpeta = Carpeta
    }
}

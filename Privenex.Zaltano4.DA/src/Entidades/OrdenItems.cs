namespace Privenex.Zaltano4.Entidades
{
    /// <summary>
    /// En que se ordenan los items al momento de hacer un ordenamiento automatico en la pantalla de items de la carpeta.
    /// Por NCM o por carga manual (ordenan al mismo tiempo items y composiciones de flete).
    /// </summary>
    public enum OrdenItems
    {
        /// <summary>
        /// Ncm is the default value (0).
        /// </summary>
        Ncm,
        Carga,
        // Nombres con que los usa la versión de las pantallas (040); valen lo mismo que el miembro indicado.
        NCM = Ncm,
        OrdenImportacion = Carga
    }
}

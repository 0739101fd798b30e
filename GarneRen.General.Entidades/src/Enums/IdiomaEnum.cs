namespace GarneRen.General.Entidades.Enums
{
    /// <summary>
    /// Only Español is explicit; the rest take 2, 3 and 4 in order, so reordering changes them.
    /// </summary>
    public enum IdiomaEnum
    {
        /// <summary>
        /// Español
        /// </summary>
        Español = 1,

        // Inglés
        Ingles,

        // Alemán
        Aleman,

        // Portugués
        Portugues,
        // Español (España): mismo valor que Español
        ES_ES = Español
    }
}

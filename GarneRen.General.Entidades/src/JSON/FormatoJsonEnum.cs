namespace GarneRen.General.Entidades.JSON
{
    /// <summary>
    /// Chooses whether a method's JSON is described by a sample or by a definition.
    /// </summary>
    public enum FormatoJsonEnum
    {
        /// <summary>
        /// Devuelve un ejemplo de un JSON aceptable para el método
        /// </summary>
        Ejemplo = 1,

        /// <summary>
        /// Devuelve la definición de un JSON aceptable para el método
        /// </summary>
        Definicion = 2,
        /// <summary>
        /// Igual que Definicion: la definición completa del JSON
        /// </summary>
        Completo = Definicion
    }
}

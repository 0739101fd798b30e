namespace GarneRen.General.Entidades.BaseDatos
{
    /// <summary>
    /// How a SQL value is to be treated. Binario stands for varbinary data.
    /// </summary>
    public enum TipoValorEnum
    {
        /// <summary>
        /// Valor tipo string
        /// </summary>
        Texto = 1,

        /// <summary>
        /// Numérico
        /// </summary>
        Numerico = 2,

        /// <summary>
        /// Varbinary
        /// </summary>
        Binario  = 3,

        Bit  = 4
    }
}

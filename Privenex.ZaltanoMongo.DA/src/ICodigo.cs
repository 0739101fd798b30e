namespace Privenex.ZaltanoMongo.DA
{
    /// <summary>
    /// Se usa para incluir el <see cref="Codigo"/> en la descripción devuelta por
    /// <see cref="ZaltanoMongoDA.ObtenerAduana(int, string)"/> y todas las copadas.
    /// </summary>
    public interface ICodigo
    {
        /// <summary>
        /// Read-only code that a description can carry along with it.
        /// </summary>
        string Codigo { get; }
    }
}

namespace Privenex.Zaltano4.Entidades
{
    /// <summary>
    /// Permite usar métodos y repos genéricos para despacantes y agentes de aduana en donde la única propiedad en común es el cuit y nombre fantasía
    /// </summary>
    public interface IDespachanteImportador
    {
        /// <summary>
        /// The only two properties shared by the implementing types.
        /// </summary>
        string CUIT { get; set; }
        string Nombre { get; set; }
    }
}

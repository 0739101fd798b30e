namespace Privenex.Zaltano4
{
    /// <summary>
    /// A qué se aplica la información complementaria que se elige: al embarque (la caratula) o a un artículo.
    /// </summary>
    public enum TipoInformacionComplementaria
    {
        Embarque,
        Articulo
    }
}

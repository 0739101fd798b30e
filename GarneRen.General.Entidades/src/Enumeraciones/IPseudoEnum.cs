namespace GarneRen.General.Entidades.Enumeraciones
{
    /// <summary>
    /// Marca de las clases que hacen de enumeración de textos (campos estáticos con nombres de tablas o columnas),
    /// que se recorren por reflexión.
    /// </summary>
    public interface IPseudoEnum
    {
    }
}

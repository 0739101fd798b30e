/*
 * A read-only pair of code and description that lookup types can share.
 */
namespace Privenex.Zaltano4.Entidades
{
    public interface ICodDesc
    {
        string Codigo { get; }
        string Descripcion { get; }
    }
}

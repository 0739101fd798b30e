/*
 * Contract for any model that exposes a readable and writable string Codigo.
 */
namespace Privenex.ZaltanoMongo.DA.Models
{
    public interface ICodigo
    {
        string Codigo { get; set; }
    }
}

/*
 * Pairs an article code with an NCM value, with no behavior.
 */
namespace Privenex.LibProcesoSelderix
{
    public class ArticuloAdvertenciaNcmEstampilla
    {
        public string  Codigo { get; set; }
        public string Ncm { get; set; }
    }
}

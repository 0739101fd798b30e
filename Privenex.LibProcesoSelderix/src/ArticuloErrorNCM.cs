/*
 * Holds an article code with its XML and catalog NCM values.
 */
namespace Privenex.LibProcesoSelderix
{
    public class ArticuloErrorNCM
    {
        public string Codigo { get; set; }
        public string NCMXml { get; set; }
        public string NCMCatalogo{ get; set; }
    }
}

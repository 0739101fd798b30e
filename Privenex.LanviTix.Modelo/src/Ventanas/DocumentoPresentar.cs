/*
 * Plain data holder for one document entry: an ID, an item number, a code, a description and a
 * free Tag string. Nothing initializes the strings, so they start null.
 */
namespace Privenex.LanviTix.Modelo.Ventanas
{
    public  class DocumentoPresentar
    {
        public int ID { get; set; }
        public int NroItem { get; set; }
        public string CodigoDocumento { get; set; }
        public string DescripcionDocumento { get; set; }
        public string Tag { get; set; }
  }
}

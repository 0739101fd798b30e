/*
 * One ventaja code with its own ID, tied to a dispatch by DespachoID and to an item by the Item
 * string.
 */
namespace Privenex.LanviTix.Modelo.WebApi
{
    public class VentajaWebApi
    {
        public int ID { get; set; }
        public string Item { get; set; }
        public int DespachoID { get; set; }
        public string Codigo { get; set; }
  }
}

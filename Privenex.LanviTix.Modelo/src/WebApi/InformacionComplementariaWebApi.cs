/*
 * One code/value entry with a TipoDato string, tied to a dispatch by DespachoID and to an item by
 * the Item string.
 */
namespace Privenex.LanviTix.Modelo.WebApi
{
    public class InformacionComplementariaWebApi
    {
        public int ID { get; set; }
        public string Item { get; set; }
        public int DespachoID { get; set; }
        public string Codigo { get; set; }
        public string TipoDato { get; set; }
        public string Valor { get; set; }
  }
}

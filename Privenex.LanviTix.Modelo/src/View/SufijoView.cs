/*
 * A code and value pair, both strings, with no initialization or validation.
 */
namespace Privenex.LanviTix.Modelo.View
{
    public class SufijoView
    {
        public string Codigo { get; set; }
        public string Valor { get; set; }
  }
}

/*
 * Plain pair of an int ID and an Obligacion text, with no logic.
 */
namespace Privenex.Despachos.Modelo.Model.Maestras{
    public class Obligaciones {
        public int ID { get; set; }
        public string Obligacion { get; set; }
    }
}

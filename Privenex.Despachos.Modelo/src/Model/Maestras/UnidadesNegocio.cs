/*
 * Plain ID and Nombre pair with no attributes or logic.
 */
namespace Privenex.Despachos.Modelo.Model.Maestras{
    public class UnidadesNegocio{
        public int ID { get; set; }
        public string Nombre { get; set; }
    }
}

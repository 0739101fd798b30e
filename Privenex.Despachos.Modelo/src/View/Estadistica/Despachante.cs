/*
 * Pairs a numeric id with a name and has no display attributes.
 */
namespace Privenex.Despachos.Modelo.View.Estadistica
{
    public class Despachante
    {
        public int Generadorid { get; set; }
        public string Nombre { get; set; }
    }
}

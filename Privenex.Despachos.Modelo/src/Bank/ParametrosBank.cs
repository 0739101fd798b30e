/*
 * Holds one named parameter: an int id, its name, a string value and a description.
 */
namespace Privenex.Despachos.Modelo.Bank
{
    public class ParametrosBank
    {
        public int GeneradorId { get; set; }
        public string Nombre { get; set; }
        public string Valor { get; set; }
        public string Descripcion { get; set; }
    }
}

/*
 * Pairs a numeric id with a name, the same shape as Despachante.
 */
namespace Privenex.Despachos.Modelo.View.Estadistica
{
    public class ImportadorExportador
    {
        public int Generadorid { get; set; }
        public string Nombre { get; set; }
    }
}

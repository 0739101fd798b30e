/*
 * Pairs a despachante CUIT with an importer/exporter CUIT named CuitImpoExpo.
 */
namespace Privenex.Despachos.Modelo.View
{
    public class DespachanteImpoExpoView
    {
        public string CuitDespachante { get; set; }

        public string CuitImpoExpo { get; set; }
    }
}

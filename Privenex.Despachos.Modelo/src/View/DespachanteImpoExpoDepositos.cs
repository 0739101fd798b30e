/*
 * Pairs a despachante CUIT with an importer/exporter CUIT, both strings.
 */
namespace Privenex.Despachos.Modelo.View
{
    public class DespachanteImpoExpoDepositos
    {
        public string CuitDespachante { get; set; }
        public string CuitImportadorExportador { get; set; }
    }
}

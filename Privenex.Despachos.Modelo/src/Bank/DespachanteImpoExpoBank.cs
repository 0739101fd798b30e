/*
 * Pairs a despachante CUIT with an importer/exporter CUIT as plain strings.
 */
namespace Privenex.Despachos.Modelo.Bank
{
    public class DespachanteImpoExpoBank
    {
        public string CuitDespachante { get; set; }
        public string CuitImportadorExportador { get; set; }
    }
}

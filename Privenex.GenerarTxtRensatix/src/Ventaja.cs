/*
 * Defines a per-item record written as an SRG section, with code and item-number fields.
 */
namespace Privenex.GenerarTxtRensatix
{
    [TablaTXTRensatix("SRG")]
    public class Ventaja
    {
        [CampoTXTRensatix("CSRG")]
        public string Codigo { get; set; }

        [CampoTXTRensatix("NART")]
        public string NroItem { get; set; }
    }
}

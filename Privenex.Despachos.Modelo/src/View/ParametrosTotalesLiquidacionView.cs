/*
 * Pairs a TotalesView with the despachante CUIT it is requested for.
 */
namespace Privenex.Despachos.Modelo.View
{
    public class ParametrosTotalesLiquidacionView
    {
        public TotalesView Totales { get; set; }
        public string CuitDespachante { get; set; }
    }
}

/*
 * Links a tariff position and its suffix values to a despacho's item and subitem, all as strings.
 */
namespace Privenex.Despachos.Modelo.View
{
    public class PosicionSufijoView
    {
        public string PosicionArancelaria { get; set; }
        public string SufijosValor { get; set; }
        public string NroDespacho { get; set; }
        public string NroItem { get; set; }
        public string NroSubItem { get; set; }
    }
}

/*
 * Plain holder for one cancellable item, with no XML attributes. Its properties match those of
 * ItemCancelacionesRET under PascalCase names, such as Item for NRO_ITEM and NroLinea for
 * NRO_LINEA.
 */
namespace GarneRen.General.Entidades.RET
{
    /// <summary>
    /// Items que pueden cancelarse
    /// </summary>
    public class CancelacionRET
    {
        public string PosicionArancelaria { get; set; }
        public string Item { get; set; }
        public string SubItem { get; set; }
        public string NroLinea { get; set; }
        public string Certificado { get; set; }
        public string NumeroOrden { get; set; }
        public string Expediente { get; set; }
        public string Despacho { get; set; }
    }
}

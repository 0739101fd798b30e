/*
 * Wraps one CaratulaRET, bound as the CARATULA child of DESPACHO_CARATULA.
 */
using System.Xml.Serialization;

namespace Privenex.Despachos.Modelo.RET
{
    [XmlType(TypeName = "DESPACHO_CARATULA")]
    public class _Despacho_CaratulaRET
    {

        public CaratulaRET CARATULA { get; set; }
    }
}

/*
 * Carries one cancellation line as plain strings: tariff position, item, sub-item, line number,
 * certificate, order number, file and dispatch. Nothing is parsed or checked.
 */
using System;

namespace Privenex.Despachos.Modelo.RET
{
    public class CancelacionRET
    {


        public String PosicionArancelaria { get; set; }
        public String Item { get; set; }
        public String SubItem { get; set; }
        public String NroLinea { get; set; }

        public String Certificado { get; set; }

        public String NumeroOrden { get; set; }
        public String Expediente { get; set; }
        public String Despacho { get; set; }



   
    }
}

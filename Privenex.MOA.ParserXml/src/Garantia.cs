/*
 * Data holders for one guarantee and its settlements, built by doGarantias in ParserXml: each
 * Garantia also carries the page-level cuitDsp, descDsp, cuitImEx and descImEx values, and owns a
 * list of GarantiaLiquidacion entries, one per liquidacion element.
 */
using System.Collections.Generic;

namespace Privenex.MOA.ParseXml
{
   public class Garantia
    {
        public string cuitDsp=null;
        public string descDsp=null;
        public string cuitImEx=null;
        public string descImEx=null;
        /// <summary>
        /// doGarantias always overwrites this default with the garantia element's nro attribute.
        /// </summary>
        public string nro = "14001031020R";
        public string creacion=null;
        public string tipo;
        public string descTipo = null ;
        public string estado;
        public string fechaEstado = null;
        public string descEstado = null;
        public string motivo = null;
        public string descMotivo = null;
        public string clase;
        public string descClase = null;
        public string monto;
        public string garante;
        public string docRefUno = null;
        public string liquidacionUnoNro = null;
        public string liquidacionUnoimporte = null;
        public string npoliza = null;
        public string bloqueo = null;
        /// <summary>
        /// Stays null until doGarantias assigns a new list, which may remain empty.
        /// </summary>
        public List<GarantiaLiquidacion> listLiquidaciones = null;
    }

     public class GarantiaLiquidacion
     {
         public string nro;
         public string importe;
         public string referencia;
     }
}

/*
 * Records the closing of one invoice, keyed by point of sale and invoice number, with its closing
 * date, result message, creation time and two CUIT values.
 */
using System;

using GarneRen.General.Entidades.Atributos.SQL;

namespace Privenex.Despachos.Modelo.Model
{
    public class CierreFactura
    {


        /// <summary>
        /// Insert = false on SqlAttribute marks Id as not written when the row is inserted.
        /// </summary>
        [SqlAttribute(Insert = false)]
        public int Id { get; set; }
        public String PuntoVenta { get; set; }
        public String NroFactura { get; set; }

        public DateTime? FechaCierre { get; set; }
        
        public String ResultMessage { get; set; }

        public DateTime? CreatedAt { get; set; }

        public String CuitDespa { get; set; }

        public String CuitImpoExpo { get; set; }
    }
}

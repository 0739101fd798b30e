/*
 * Holds one row of a closed-batch listing, with the batch's CUIT, number, creation date, guide
 * count and shipment ids.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Privenex.Despachos.Modelo.View.Estadistica
{
    public class LoteCerrado
    {
        public string Despachante { get; set; }
        [Display(Name = "Cuit Despachante")]
        public string CuitDespachante { get; set; }
        [Display(Name = "Nro. Lote")]
        public int NroLote { get; set; }
        [Display(Name = "Fecha Creacion")]
        public DateTime FechaCreacion { get; set; }
        [Display(Name = "Cantidad Guias")]
        public int CantidadGuias { get; set; }
        /// <summary>
        /// Unlike LotePendiente, this row has no Estado, so it has no derived Bank/Andreani column.
        /// </summary>
        public int Demora { get; set; }
        public string Correo { get; set; }
        [Display(Name = "Nro. Pre Lote")]
        public string NroPreLote { get; set; }
        [Display(Name = "Id Envio")]
        public string IdEnvio { get; set; }
        
    }
}

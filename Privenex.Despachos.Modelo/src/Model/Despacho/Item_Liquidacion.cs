/*
 * One liquidation line of an Item, keyed by despacho, item and line number, with a concept code,
 * obligation type, taxable base, coefficient and amount.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Privenex.Despachos.Modelo.Model.Actualizaciones;

namespace Privenex.Despachos.Modelo.Model.Despacho
{
    public class Item_Liquidacion
    {        

        [Key, Column(Order = 0)]
        public string NroDespacho { get; set; }
        [Key, Column(Order = 1)]
        public string NroItem { get; set; }

        [Key, Column(Order = 2)]
        public string NroLinea { get; set; }

        public virtual Item Item { get; set; }

        /// <summary>
        /// BaseImponible, MontoConcepto and Coeficiente are nullable floats, so a missing figure
        /// stays null rather than 0.
        /// </summary>
        public float? BaseImponible { get; set; }

        public string MotivoGarantia { get; set; }

        public float? MontoConcepto { get; set; }

        public string TipoObligacion { get; set; }

        public string CodigoConcepto { get; set; }

        public float? Coeficiente { get; set; }

        /// <summary>
        /// Two separate nullable timestamps; either can be set without the other.
        /// </summary>
        public DateTime? TransferidoDespacho { get; set; }

        public DateTime? TransferidoDespachoConcepto { get; set; }

    }
}

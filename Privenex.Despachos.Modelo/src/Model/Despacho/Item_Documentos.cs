/*
 * One document line of an Item, keyed by NroDespacho, NroItem and NroLinea in that order. The
 * first two match Item's own key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Privenex.Despachos.Modelo.Model.Actualizaciones;


namespace Privenex.Despachos.Modelo.Model.Despacho
{
    public class Item_Documentos
    {

        [Key, Column(Order = 0)]
        public string NroDespacho { get; set; }
        [Key, Column(Order = 1)]
        public string NroItem { get; set; }
        [Key, Column(Order = 2)]
        public string NroLinea { get; set; }

        /// <summary>
        /// Virtual navigation to the parent Item, matched on the two leading key columns.
        /// </summary>
        public virtual Item Item { get; set; }
        public string Codigo { get; set; }
        public string Referencia { get; set; }
        public string Presencia { get; set; }
        public DateTime? TransferidoItem { get; set; }

    }
}

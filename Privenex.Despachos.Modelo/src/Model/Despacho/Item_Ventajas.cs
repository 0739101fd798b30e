/*
 * One advantage code attached to an Item, keyed by despacho, item and line number, with an
 * optional transfer timestamp.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Privenex.Despachos.Modelo.Model.Actualizaciones;

namespace Privenex.Despachos.Modelo.Model.Despacho
{
    public class Item_Ventajas
    {

        [Key, Column(Order = 0)]
        public string NroDespacho { get; set; }
        [Key, Column(Order = 1)]
        public string NroItem { get; set; }
        [Key, Column(Order = 2)]
        public string NroLinea { get; set; }

        /// <summary>
        /// Navigation to the parent Item through the first two key columns.
        /// </summary>
        public virtual Item Item { get; set; }
        public string Codigo { get; set; }
        public DateTime? TransferidoItem { get; set; }

    }
}

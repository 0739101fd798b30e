/*
 * One complementary-information line of an Item: a code, an optional suffix and a value. It is
 * keyed by the item's two key columns plus NroLinea.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Privenex.Despachos.Modelo.Model.Actualizaciones;


namespace Privenex.Despachos.Modelo.Model.Despacho
{
    public class Item_InformacionComplementaria
    {

        [Key, Column(Order = 0)]
        public string NroDespacho { get; set; }
        [Key, Column(Order = 1)]
        public string NroItem { get; set; }
        [Key, Column(Order = 2)]
        public string NroLinea { get; set; }

        public virtual Item Item { get; set; }
        public string Codigo { get; set; }       
        public string SufijoDatoComp { get; set; }
        /// <summary>
        /// Valor is a string whatever the code, so any typed use must convert it.
        /// </summary>
        public string Valor { get; set; }
    }
}

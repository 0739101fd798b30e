/*
 * One subitem of an Item, keyed by despacho, item and subitem number, with unit and FOB prices,
 * quantities and their unit codes.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Privenex.Despachos.Modelo.Model.Actualizaciones;


namespace Privenex.Despachos.Modelo.Model.Despacho
{
    public class Item_Subitems
    {
        [Key, Column(Order = 0)]
        public string NroDespacho { get; set; }
        [Key, Column(Order = 1)]
        public string NroItem { get; set; }
        /// <summary>
        /// NroSubitem is a string key, while SubItemRef is a separate non-nullable int that reads 0
        /// when unset.
        /// </summary>
        [Key, Column(Order = 2)]
        public string NroSubitem { get; set; }

        public virtual Item Item { get; set; }

        public string SufijosValor { get; set; }
        /// <summary>
        /// Prices and quantities here are nullable doubles, unlike the floats used in Item and
        /// Item_Liquidacion.
        /// </summary>
        public double? PrecioUnitarioDolar { get; set; }
        public double? MontoFobDolar { get; set; }
        public double? MontoFOB { get; set; }
        public string MarcaModeloVersion { get; set; }
        public string CodigoProducto { get; set; }
        public string CantidadUniDereEspecif { get; set; }
        public double? CantidadEstadistica { get; set; }
        public double? CantidadDeclarada { get; set; }
        public string CodigoUnidadDeclarada { get; set; }
        public string CodigoUnidadEstadistica { get; set; }
        public int SubItemRef { get; set; }

    }
}

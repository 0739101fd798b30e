/*
 * Models one item being assembled: tariff codes, declared and statistical quantities, unit price,
 * FOB, weights, prorating code, inputs, adjustments, freight and insurance. Each monetary figure
 * has a _DOL counterpart stored as its own field, and nothing in this class derives one from the
 * other. SubitemsAgrupados holds the grouped subitems under the item. Copy gives a shallow clone
 * that is used to split an item into several.
 */
using System.Collections.Generic;

namespace Privenex.Zaltano4.ArmadoItems
{
    public class Item
    {
        public long Id { get; set; }

        public int? NroItem { get; set; }

        public string IdArticulo { get; set; }

        public int? Orden { get; set; }

        public string Ncm { get; set; }

        public string CodigoUnidadDeclarada { get; set; }

        public decimal CantidadDeclarada { get; set; }

        public string Naladisa { get; set; }

        public string CodigoUnidadEstadistica { get; set; }

        public decimal CantidadEstadistica { get; set; }

        public decimal CantidadDerEspecifico { get; set; }

        public decimal PrecioUnitario { get; set; }

        public decimal TotalFob { get; set; }

        /// <summary>
        /// This is a separate stored value. Changing TotalFob doesn't update it, and the same goes
        /// for the other _DOL fields.
        /// </summary>
        public decimal TotalFob_DOL { get; set; }

        public string CodigoPaisOrigen { get; set; }

        public string CodigoPaisProcedencia { get; set; }

        public string CodigoEstadoMercaderia { get; set; }

        public decimal KgBruto { get; set; }

        public decimal KgNeto { get; set; }

        public string Filler { get; set; }

        public string CodigoProrrateo { get; set; }

        public decimal InsumosAConsumo { get; set; }

        public decimal InsumosTemporales { get; set; }

        /// <summary>
        /// A plain bool here, while ArticuloCatalogo uses a string and Subitem uses bool?.
        /// </summary>
        public bool BienUso { get; set; }

        public string CodigoEAN { get; set; }

        public decimal? AjusteIncluir { get; set; }

        public decimal? AjusteIncluir_DOL { get; set; }

        public decimal? AjusteDeducir { get; set; }

        public decimal? AjusteDeducir_DOL { get; set; }

        public decimal? Flete { get; set; }

        public decimal? Flete_DOL { get; set; }

        public decimal? Seguro { get; set; }

        public decimal? Seguro_DOL { get; set; }

        public bool TieneVentajas { get; set; }

        public bool TieneInformacionComplementaria { get; set; }

        public string TipoItem { get; set; }

        public string Lista { get; set; }

        public bool? Standard { get; set; }

        public bool? Regalias { get; set; }

        public string CodigoAfip { get; set; }

        /// <summary>
        /// The initializer keeps this non-null on new instances. After Copy, adding to the clone's
        /// list also adds to the original's list, so assign a new List to the clone before changing
        /// it.
        /// </summary>
        public List<SubitemAgrupado> SubitemsAgrupados { get; set; } = new List<SubitemAgrupado>();

        /// <summary>
        /// Copia de los valores del item (la lista de subitems agrupados es la misma hasta que se la reemplace), para partir
        /// un item en varios.
        /// </summary>
        public Item Copy() => (Item)MemberwiseClone();
    }
}

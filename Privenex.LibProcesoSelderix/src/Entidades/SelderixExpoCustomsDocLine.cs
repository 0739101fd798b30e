/*
 * One line of a customs document, tying an invoice line id and number to the quantity and price
 * declared for it, with nearly every value nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    [Table("SelderixExpoCustomsDocLine")]
    public class SelderixExpoCustomsDocLine
    {

        

        public int Id { get; set; }
        /// <summary>
        /// A non-nullable int key to the parent document, so Entity Framework treats the
        /// relationship as required and every line must belong to a customs document.
        /// </summary>
        [ForeignKey("SelderixExpoCustomsDocument")]
        public int SelderixExpoCustomsDocumentId { get; set; }
        public Nullable<int> customs_doc_line_id { get; set; }
        public Nullable<int> invoice_line_id { get; set; }
        [StringLength(60)]
        public string invoice_number { get; set; }
        [StringLength(150)]
        public string invoice_reference { get; set; }
        public Nullable<decimal> customs_doc_line_qty { get; set; }
        public Nullable<decimal> customs_doc_line_price { get; set; }
        public Nullable<int> nr { get; set; }
        public Nullable<decimal> vlr_insumos_imp_usd { get; set; }
        public virtual SelderixExpoCustomsDocument SelderixExpoCustomsDocument { get; set; }
    }
}

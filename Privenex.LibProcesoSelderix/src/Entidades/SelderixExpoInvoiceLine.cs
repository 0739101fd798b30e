/*
 * Line of an export invoice with item code, description, unit and fiscal classification. It has
 * six child collections for additional items, dates, details, partners, texts and values, and the
 * constructor creates all six empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    [Table("SelderixExpoInvoiceLine")]
    public class SelderixExpoInvoiceLine
    {

        public SelderixExpoInvoiceLine()
        {
            this.additional_item = new HashSet<SelderixExpoInvoiceLineAdditionalItem>();
            this.date = new HashSet<SelderixExpoInvoiceLineDates>();
            this.detail = new HashSet<SelderixExpoInvoiceLineDetail>();
            this.partners = new HashSet<SelderixExpoInvoiceLinePartners>();
            this.text = new HashSet<SelderixExpoInvoiceLineText>();
            this.value = new HashSet<SelderixExpoInvoiceLineValues>();
          


        }

       
        /// <summary>
        /// A non-nullable int naming the parent invoice; it matches SelderixExpoInvoice plus that
        /// class's Id key, so Entity Framework links it by convention.
        /// </summary>
        public int SelderixExpoInvoiceId { get; set; }
        public Nullable<int> invoice_line_nr { get; set; }
        [StringLength(256)]
        public string invoice_line_item_code { get; set; }
        [StringLength(520)]
        public string invoice_line_item_description { get; set; }
        [StringLength(20)]
        public string invoice_line_unit { get; set; }
        [StringLength(150)]
        public string invoice_line_unit_description { get; set; }
        [StringLength(20)]
        public string invoice_line_fiscal_classification { get; set; }
        /// <summary>
        /// id is an ordinary nullable data column, not the key, so two lines may carry the same id.
        /// </summary>
        public Nullable<int> id { get; set; }

        public virtual SelderixExpoInvoice SelderixExpoInvoice { get; set; }
        /// <summary>
        /// As an int key, Entity Framework makes PK an identity column by default, so the database
        /// assigns its value on insert.
        /// </summary>
        [Key]
        public int PK { get; set; }

        public virtual ICollection<SelderixExpoInvoiceLineAdditionalItem> additional_item { get; set; }  
       public virtual ICollection<SelderixExpoInvoiceLineDates> date { get; set; }  
       public virtual ICollection<SelderixExpoInvoiceLineDetail> detail { get; set; }  
       public virtual ICollection<SelderixExpoInvoiceLinePartners> partners { get; set; }  
       public virtual ICollection<SelderixExpoInvoiceLineText> text { get; set; }  
       public virtual ICollection<SelderixExpoInvoiceLineValues> value { get; set; }  
      

    }
}

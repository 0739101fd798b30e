/*
 * Extra item data for an invoice line: codes, several descriptions and a translation, fiscal
 * classification, units, tax amounts and one-character tax flags. It parents collections for
 * additional data, description data, marks, other documents and suffixes. The constructor creates
 * empty sets for the data, description, marks and other-documents collections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    [Table("SelderixExpoInvoiceLineAdditionalItem")]
    public class SelderixExpoInvoiceLineAdditionalItem
    {

        public SelderixExpoInvoiceLineAdditionalItem()
        {
            this.data = new HashSet<SelderixExpoInvoiceLineAdditionalItemAdditionalData>();
            this.item_additional_description = new HashSet<SelderixExpoInvoiceLineAdditionalItemDescriptionData>();
            this.item_marks = new HashSet<SelderixExpoInvoiceLineAdditionalItemMarks>();
            this.item_other_docs = new HashSet<SelderixExpoInvoiceLineAdditionalItemOtherDocs>();
        }

       
        public int SelderixExpoInvoiceLineId { get; set; }
     
        [StringLength(256)]
        public string item_code { get; set; }
        [StringLength(2000)]
        public string item_description { get; set; }
        [StringLength(520)]
        public string item_description_generic { get; set; }
        /// <summary>
        /// item_description_invoice, item_translation and item_tecnical_description accept up to
        /// 4000 characters, the longest texts on this entity.
        /// </summary>
        [StringLength(4000)]
        public string item_description_invoice { get; set; }
        [StringLength(20)]
        public string item_fiscal_classification_type { get; set; }
        [StringLength(20)]
        public string item_fiscal_classification { get; set; }
        [StringLength(4000)]
        public string item_translation { get; set; }
        [StringLength(4000)]
        public string item_tecnical_description { get; set; }
        [StringLength(20)]
        public string item_unit { get; set; }
        [StringLength(150)]
        public string item_unit_description { get; set; }
        [StringLength(150)]
        public string item_stat_unit { get; set; }
       
        /// <summary>
        /// Tax amounts are nullable decimals, so a missing value stays null rather than becoming
        /// zero.
        /// </summary>
        public Nullable<decimal> item_ad_valorem { get; set; }
        public Nullable<decimal> item_tax_value_aggregate { get; set; }
        public Nullable<decimal> item_tax_adtional { get; set; }
        public Nullable<decimal> item_tax_tabacos { get; set; }
        public Nullable<decimal> item_tax_ad_drinks { get; set; }
        /// <summary>
        /// Flags are stored as strings capped at one character, so any longer value fails
        /// validation when saved.
        /// </summary>
        [StringLength(1)]
        public string item_tax_specific { get; set; }
        [StringLength(1)]
        public string item_tax_gas { get; set; }
        
        [StringLength(1)]
        public string item_tax_cars { get; set; }
        /// <summary>
        /// id is an ordinary nullable column, while the entity's key is PK, so id values need not
        /// be unique.
        /// </summary>
        public Nullable<int> id { get; set; }


        
        public virtual SelderixExpoInvoiceLine SelderixExpoInvoiceLine { get; set; }

        /// <summary>
        /// As an int key, Entity Framework makes PK an identity column by default, so the database
        /// assigns it on insert.
        /// </summary>
        [Key]
        public int PK { get; set; }


        public virtual ICollection<SelderixExpoInvoiceLineAdditionalItemAdditionalData> data { get; set; }
        public virtual ICollection<SelderixExpoInvoiceLineAdditionalItemDescriptionData> item_additional_description { get; set; }
        public virtual ICollection<SelderixExpoInvoiceLineAdditionalItemMarks> item_marks { get; set; }
        public virtual ICollection<SelderixExpoInvoiceLineAdditionalItemOtherDocs> item_other_docs { get; set; }
        public virtual ICollection<SelderixExpoInvoiceLineAdditionalItemSuffix> item_sulffix { get; set; }  
    }
}

/*
 * Coded extra attribute of an additional item, pairing a type code and description with a value
 * code and description, each capped by StringLength; Id is the key by convention.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    [Table("SelderixExpoInvoiceLineAdditionalItemAdditionalData")]
    public class SelderixExpoInvoiceLineAdditionalItemAdditionalData
    {
        public int Id { get; set; }
        /// <summary>
        /// A non-nullable int, so each row stores a value for its parent item.
        /// </summary>
        public int SelderixExpoInvoiceLineAdditionalItemId { get; set; }
        [StringLength(20)]
        public string additional_type_code { get; set; }
        [StringLength(150)]
        public string additional_type_description { get; set; }
        [StringLength(20)]
        public string additional_code { get; set; }
        [StringLength(150)]
        public string additional_description { get; set; }
      

        public virtual SelderixExpoInvoiceLineAdditionalItem SelderixExpoInvoiceLineAdditionalItem { get; set; }

      
    }
}

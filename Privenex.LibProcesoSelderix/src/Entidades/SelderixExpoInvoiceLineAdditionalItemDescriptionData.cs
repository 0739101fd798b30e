/*
 * Description of an additional item tagged with type, application, country, language and entity
 * codes and their descriptions, plus the text itself of up to 4000 characters. Id is the key by
 * naming convention, and each row carries a non-nullable parent item value.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    [Table("SelderixExpoInvoiceLineAdditionalItemDescriptionData")]
    public class SelderixExpoInvoiceLineAdditionalItemDescriptionData
    {
        
        public int Id { get; set; }
        public int SelderixExpoInvoiceLineAdditionalItemId { get; set; }
        [StringLength(20)]
        public string item_type { get; set; }
        [StringLength(20)]
        public string item_application { get; set; }
        /// <summary>
        /// Codes are capped at 20 characters and their descriptions at 150, except the entity
        /// codes, which allow 30.
        /// </summary>
        [StringLength(20)]
        public string item_country_code { get; set; }
        [StringLength(150)]
        public string item_country_description { get; set; }
        [StringLength(20)]
        public string item_language_code { get; set; }
        [StringLength(150)]
        public string item_language_description { get; set; }
        [StringLength(30)]
        public string item_entity_code { get; set; }
        [StringLength(30)]
        public string item_entity_address_code { get; set; }
        [StringLength(4000)]
        public string item_description { get; set; }

      
        public virtual SelderixExpoInvoiceLineAdditionalItem SelderixExpoInvoiceLineAdditionalItem { get; set; }
    }
}

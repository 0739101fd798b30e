/*
 * Customs document under an export record, holding its type, description, status, shipping
 * references, currency and total, and parenting both document lines and shipping processes. The
 * constructor seeds shipping_process with an empty set so callers can add to it straight away.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    [Table("SelderixExpoCustomsDocument")]
    public class SelderixExpoCustomsDocument
    {
        



        public SelderixExpoCustomsDocument()
        {
            this.shipping_process = new HashSet<SelderixExpoShippingProcess>();

        }

        

        public int Id { get; set; }
        /// <summary>
        /// Foreign key to SelderixExpo by naming convention, with no explicit attribute.
        /// </summary>
        public int SelderixExpoId { get; set; }
        public Nullable<int> customs_doc_id { get; set; }
        [StringLength(20)]
        public string customs_doc_type { get; set; }
        [StringLength(150)]
        public string customs_doc_description { get; set; }
        [StringLength(1000)]
        public string customs_doc_shipping_number { get; set; }
        [StringLength(1000)]
        public string customs_doc_shipping_ref { get; set; }
        [StringLength(20)]
        public string customs_doc_status_code { get; set; }
        [StringLength(150)]
        public string customs_doc_status_description { get; set; }
        /// <summary>
        /// Kept as text capped at 10 characters, so any date format longer than that fails Entity
        /// Framework validation on save.
        /// </summary>
        [StringLength(10)]
        public string customs_doc_sending_date { get; set; }
        [StringLength(20)]
        public string customs_doc_currency { get; set; }
        /// <summary>
        /// Nullable, so a missing total stays null instead of becoming zero.
        /// </summary>
        public Nullable<decimal> customs_doc_total { get; set; }

        public virtual SelderixExpo SelderixExpo { get; set; }
        public virtual ICollection<SelderixExpoCustomsDocLine> customs_doc_line { get; set; }
        public virtual ICollection<SelderixExpoShippingProcess> shipping_process { get; set; }
    }
}

/*
 * Exporter company details attached to a shipping process: division, company code and id, document
 * type and number, name, address, country and billing center. Each text column is length-capped.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    [Table("SelderixExpoExporter")]
    public class SelderixExpoExporter
    {


        public int Id { get; set; }
        /// <summary>
        /// Foreign key to SelderixExpoShippingProcess by naming convention.
        /// </summary>
        public int SelderixExpoShippingProcessId { get; set; }
        /// <summary>
        /// StringLength limits are checked by Entity Framework validation on save. An over-long
        /// value, such as a 121-character company_name, makes the whole save throw.
        /// </summary>
        [StringLength(20)]
        public string division { get; set; }
        [StringLength(30)]
        public string company_code { get; set; }
        [StringLength(150)]
        public string company_doc_type { get; set; }
        [StringLength(30)]
        public string company_doc_number { get; set; }
        public Nullable<int> company_id { get; set; }
        [StringLength(120)]
        public string company_name { get; set; }

        [StringLength(120)]
        public string company_address { get; set; }
        [StringLength(150)]
        public string company_country { get; set; }
        [StringLength(50)]
        public string bill_center { get; set; }
    
        public virtual SelderixExpoShippingProcess SelderixExpoShippingProcess { get; set; }
    }
}

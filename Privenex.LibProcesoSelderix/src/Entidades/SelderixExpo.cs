/*
 * Root of an export document tree. Each row links to a cover sheet through Interno and owns a
 * collection of customs documents. The constructor starts that collection empty so that items can
 * be added before saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    [Table("SelderixExpo")]
    public class SelderixExpo
    {



        public SelderixExpo()
        {
            this.customs_document = new HashSet<SelderixExpoCustomsDocument>();

        }

        public int Id { get; set; }
        public Nullable<int> request_id { get; set; }
        public Nullable<int> doc_id { get; set; }
        [StringLength(10)]
        public string doc_type { get; set; }
        [ForeignKey("CaratulaSelderix")]
        public string Interno { get; set; }

        public virtual CaratulaSelderix CaratulaSelderix { get; set; }
        public virtual ICollection<SelderixExpoCustomsDocument> customs_document { get; set; }
    }
}

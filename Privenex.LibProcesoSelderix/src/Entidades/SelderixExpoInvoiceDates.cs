/*
 * One dated entry of an invoice, holding the expected and accomplished dates as text of up to 10
 * characters, with a type code and a long description; Id keys it by convention.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    public class SelderixExpoInvoiceDates
    {
        
        public int Id { get; set; }
        public int SelderixExpoInvoiceId { get; set; }
        [StringLength(4000)]
        public string date_type_description { get; set; }
        [StringLength(10)]
        public string date_expected { get; set; }
        [StringLength(10)]
        public string date_accomplishment { get; set; }
        [StringLength(20)]
        public string type { get; set; }

        public virtual SelderixExpoInvoice SelderixExpoInvoice { get; set; }
    }
}

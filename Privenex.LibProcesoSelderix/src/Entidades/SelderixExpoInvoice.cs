/*
 * Invoice belonging to a shipping process, with number, year, reference and currency, and five
 * child collections for dates, lines, partners, texts and values. The constructor creates each
 * collection as an empty set so it can be filled before the entity is saved. The navigation
 * properties are virtual so Entity Framework can lazy-load them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    [Table("SelderixExpoInvoice")]
    public class SelderixExpoInvoice
    {



        public SelderixExpoInvoice()
        {
            this.date = new HashSet<SelderixExpoInvoiceDates>();
            this.invoice_line = new HashSet<SelderixExpoInvoiceLine>();
            this.partners = new HashSet<SelderixExpoInvoicePartners>();
            this.text = new HashSet<SelderixExpoInvoiceText>();
            this.value = new HashSet<SelderixExpoInvoiceValues>();
           


        }
        public int Id { get; set; }
        /// <summary>
        /// A non-nullable int, so every invoice row stores a value for its parent shipping process.
        /// </summary>
        public int SelderixExpoShippingProcessId { get; set; }
        [StringLength(60)]
        public string invoice_number { get; set; }
        public Nullable<int> invoice_year { get; set; }
        [StringLength(150)]
        public string invoice_reference { get; set; }
        [StringLength(20)]
        public string invoice_currency { get; set; }
        [StringLength(60)]
        public string number { get; set; }

        public virtual ICollection<SelderixExpoInvoiceDates> date { get; set; }
        public virtual ICollection<SelderixExpoInvoiceLine> invoice_line { get; set; }
        public virtual SelderixExpoShippingProcess SelderixExpoShippingProcess { get; set; }
        public virtual ICollection<SelderixExpoInvoicePartners> partners { get; set; }
        public virtual ICollection<SelderixExpoInvoiceText> text { get; set; }
        public virtual ICollection<SelderixExpoInvoiceValues> value { get; set; }


    }
}

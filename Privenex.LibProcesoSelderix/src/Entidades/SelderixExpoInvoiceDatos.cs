using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    /// <summary>
    /// Una parte de la factura; el type "S" es el consignatario.
    /// </summary>
    [Table("SelderixExpoInvoicePartners")]
    public class SelderixExpoInvoicePartners
    {
        public int Id { get; set; }
        public int SelderixExpoInvoiceId { get; set; }
        [StringLength(20)]
        public string type { get; set; }
        [StringLength(30)]
        public string partners_code { get; set; }
        [StringLength(150)]
        public string partners_name { get; set; }

        public virtual SelderixExpoInvoice SelderixExpoInvoice { get; set; }
    }

    [Table("SelderixExpoInvoiceText")]
    public class SelderixExpoInvoiceText
    {
        public int Id { get; set; }
        public int SelderixExpoInvoiceId { get; set; }
        [StringLength(30)]
        public string type { get; set; }
        [StringLength(30)]
        public string text_code { get; set; }
        [StringLength(4000)]
        public string text_description { get; set; }

        public virtual SelderixExpoInvoice SelderixExpoInvoice { get; set; }
    }

    /// <summary>
    /// Un valor de la factura por type (VOLUME_TOTAL...).
    /// </summary>
    [Table("SelderixExpoInvoiceValues")]
    public class SelderixExpoInvoiceValues
    {
        public int Id { get; set; }
        public int SelderixExpoInvoiceId { get; set; }
        [StringLength(30)]
        public string type { get; set; }
        public Nullable<decimal> value { get; set; }

        public virtual SelderixExpoInvoice SelderixExpoInvoice { get; set; }
    }
}

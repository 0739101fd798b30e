using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    /// <summary>
    /// Proceso de embarque de un documento aduanero de exportacion, con exportador, facturas,
    /// fechas, partes, textos y valores (cada lista bajo su elemento *_data en el XML).
    /// </summary>
    [Table("SelderixExpoShippingProcess")]
    public class SelderixExpoShippingProcess
    {
        public SelderixExpoShippingProcess()
        {
            this.exporter = new HashSet<SelderixExpoExporter>();
            this.invoice = new HashSet<SelderixExpoInvoice>();
            this.date = new HashSet<SelderixExpoShippingProcessDates>();
            this.partners = new HashSet<SelderixExpoShippingProcessPartners>();
            this.text = new HashSet<SelderixExpoShippingProcessText>();
            this.value = new HashSet<SelderixExpoShippingProcessValues>();
        }

        public int Id { get; set; }
        public int SelderixExpoCustomsDocumentId { get; set; }

        public virtual SelderixExpoCustomsDocument SelderixExpoCustomsDocument { get; set; }
        public virtual ICollection<SelderixExpoExporter> exporter { get; set; }
        public virtual ICollection<SelderixExpoInvoice> invoice { get; set; }
        public virtual ICollection<SelderixExpoShippingProcessDates> date { get; set; }
        public virtual ICollection<SelderixExpoShippingProcessPartners> partners { get; set; }
        public virtual ICollection<SelderixExpoShippingProcessText> text { get; set; }
        public virtual ICollection<SelderixExpoShippingProcessValues> value { get; set; }
    }

    [Table("SelderixExpoShippingProcessDates")]
    public class SelderixExpoShippingProcessDates
    {
        public int Id { get; set; }
        public int SelderixExpoShippingProcessId { get; set; }
        [StringLength(4000)]
        public string date_type_description { get; set; }
        [StringLength(10)]
        public string date_expected { get; set; }
        [StringLength(10)]
        public string date_accomplishment { get; set; }
        [StringLength(20)]
        public string type { get; set; }

        public virtual SelderixExpoShippingProcess SelderixExpoShippingProcess { get; set; }
    }

    /// <summary>
    /// Una parte del embarque; el type "A" es el transportista.
    /// </summary>
    [Table("SelderixExpoShippingProcessPartners")]
    public class SelderixExpoShippingProcessPartners
    {
        public int Id { get; set; }
        public int SelderixExpoShippingProcessId { get; set; }
        [StringLength(20)]
        public string type { get; set; }
        [StringLength(30)]
        public string partners_code { get; set; }
        [StringLength(150)]
        public string partners_name { get; set; }

        public virtual SelderixExpoShippingProcess SelderixExpoShippingProcess { get; set; }
    }

    /// <summary>
    /// Un texto del embarque por type (VIA_TRANSPORTE, PORTO_DESTINO...).
    /// </summary>
    [Table("SelderixExpoShippingProcessText")]
    public class SelderixExpoShippingProcessText
    {
        public int Id { get; set; }
        public int SelderixExpoShippingProcessId { get; set; }
        [StringLength(30)]
        public string type { get; set; }
        [StringLength(30)]
        public string text_code { get; set; }
        [StringLength(4000)]
        public string text_description { get; set; }

        public virtual SelderixExpoShippingProcess SelderixExpoShippingProcess { get; set; }
    }

    [Table("SelderixExpoShippingProcessValues")]
    public class SelderixExpoShippingProcessValues
    {
        public int Id { get; set; }
        public int SelderixExpoShippingProcessId { get; set; }
        [StringLength(30)]
        public string type { get; set; }
        public Nullable<decimal> value { get; set; }

        public virtual SelderixExpoShippingProcess SelderixExpoShippingProcess { get; set; }
    }
}

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    /// <summary>
    /// Marcas del item (un caracter cada una, "S" o "N"), de largo fijo como las mapea ContextoDb.
    /// </summary>
    [Table("SelderixExpoInvoiceLineAdditionalItemMarks")]
    public class SelderixExpoInvoiceLineAdditionalItemMarks
    {
        public int Id { get; set; }
        public int SelderixExpoInvoiceLineAdditionalItemId { get; set; }
        [StringLength(1)]
        public string item_internal_tax { get; set; }
        [StringLength(1)]
        public string item_stamps { get; set; }
        [StringLength(1)]
        public string item_label { get; set; }
        [StringLength(1)]
        public string item_previous_intervention { get; set; }
        [StringLength(1)]
        public string item_prohibition_restriction { get; set; }
        [StringLength(1)]
        public string item_antiduping { get; set; }
        [StringLength(1)]
        public string item_statistic_execution { get; set; }
        [StringLength(1)]
        public string item_certificate_origin { get; set; }
        [StringLength(1)]
        public string item_reference_value { get; set; }
        [StringLength(1)]
        public string item_sanitary_emergency { get; set; }
        [StringLength(1)]
        public string item_tariff_max { get; set; }

        public virtual SelderixExpoInvoiceLineAdditionalItem SelderixExpoInvoiceLineAdditionalItem { get; set; }
    }

    [Table("SelderixExpoInvoiceLineAdditionalItemOtherDocs")]
    public class SelderixExpoInvoiceLineAdditionalItemOtherDocs
    {
        public int Id { get; set; }
        public int SelderixExpoInvoiceLineAdditionalItemId { get; set; }
        [StringLength(1)]
        public string item_needs { get; set; }

        public virtual SelderixExpoInvoiceLineAdditionalItem SelderixExpoInvoiceLineAdditionalItem { get; set; }
    }

    /// <summary>
    /// Sufijo de valor de un item. ContextoDb no nombra la clave foranea de esta relacion, por eso
    /// va marcada aqui (el item tiene PK como clave).
    /// </summary>
    [Table("SelderixExpoInvoiceLineAdditionalItemSuffix")]
    public class SelderixExpoInvoiceLineAdditionalItemSuffix
    {
        public int Id { get; set; }
        [ForeignKey("SelderixExpoInvoiceLineAdditionalItem")]
        public int SelderixExpoInvoiceLineAdditionalItemId { get; set; }
        [StringLength(20)]
        public string item_suffix_code { get; set; }
        [StringLength(150)]
        public string item_suffix_value { get; set; }

        public virtual SelderixExpoInvoiceLineAdditionalItem SelderixExpoInvoiceLineAdditionalItem { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    /// <summary>
    /// Fechas, partes, textos y valores de una linea de factura. La clave foranea
    /// SelderixExpoInvoiceLineId apunta al PK de la linea (ContextoDb la nombra con HasForeignKey).
    /// </summary>
    [Table("SelderixExpoInvoiceLineDates")]
    public class SelderixExpoInvoiceLineDates
    {
        public int Id { get; set; }
        public int SelderixExpoInvoiceLineId { get; set; }
        [StringLength(4000)]
        public string date_type_description { get; set; }
        [StringLength(10)]
        public string date_expected { get; set; }
        [StringLength(10)]
        public string date_accomplishment { get; set; }
        [StringLength(20)]
        public string type { get; set; }

        public virtual SelderixExpoInvoiceLine SelderixExpoInvoiceLine { get; set; }
    }

    [Table("SelderixExpoInvoiceLinePartners")]
    public class SelderixExpoInvoiceLinePartners
    {
        public int Id { get; set; }
        public int SelderixExpoInvoiceLineId { get; set; }
        [StringLength(20)]
        public string type { get; set; }
        [StringLength(30)]
        public string partners_code { get; set; }
        [StringLength(150)]
        public string partners_name { get; set; }

        public virtual SelderixExpoInvoiceLine SelderixExpoInvoiceLine { get; set; }
    }

    /// <summary>
    /// Un texto de la linea por type (PAIS_ORIGEM_ITEM, UNIDADE_VENDA, ITEM_BIEN_USO, ITEM_ESTADO...).
    /// </summary>
    [Table("SelderixExpoInvoiceLineText")]
    public class SelderixExpoInvoiceLineText
    {
        public int Id { get; set; }
        public int SelderixExpoInvoiceLineId { get; set; }
        [StringLength(30)]
        public string type { get; set; }
        [StringLength(30)]
        public string text_code { get; set; }
        [StringLength(4000)]
        public string text_description { get; set; }

        public virtual SelderixExpoInvoiceLine SelderixExpoInvoiceLine { get; set; }
    }

    /// <summary>
    /// Un valor de la linea por type (FOB, PRECO, QUANTIDADE_LIN, PESO_LIQUIDO_LIN...).
    /// </summary>
    [Table("SelderixExpoInvoiceLineValues")]
    public class SelderixExpoInvoiceLineValues
    {
        public int Id { get; set; }
        public int SelderixExpoInvoiceLineId { get; set; }
        [StringLength(30)]
        public string type { get; set; }
        public Nullable<decimal> value { get; set; }

        public virtual SelderixExpoInvoiceLine SelderixExpoInvoiceLine { get; set; }
    }

    /// <summary>
    /// Detalle de una linea de factura, con sus propias fechas, partes, textos y valores (data).
    /// </summary>
    [Table("SelderixExpoInvoiceLineDetail")]
    public class SelderixExpoInvoiceLineDetail
    {
        public SelderixExpoInvoiceLineDetail()
        {
            this.date = new HashSet<SelderixExpoInvoiceLineDetailDates>();
            this.partners = new HashSet<SelderixExpoInvoiceLineDetailPartners>();
            this.text = new HashSet<SelderixExpoInvoiceLineDetailText>();
            this.data = new HashSet<SelderixExpoInvoiceLineDetailValues>();
        }

        public int Id { get; set; }
        public int SelderixExpoInvoiceLineId { get; set; }

        public virtual SelderixExpoInvoiceLine SelderixExpoInvoiceLine { get; set; }
        public virtual ICollection<SelderixExpoInvoiceLineDetailDates> date { get; set; }
        public virtual ICollection<SelderixExpoInvoiceLineDetailPartners> partners { get; set; }
        public virtual ICollection<SelderixExpoInvoiceLineDetailText> text { get; set; }
        public virtual ICollection<SelderixExpoInvoiceLineDetailValues> data { get; set; }
    }

    [Table("SelderixExpoInvoiceLineDetailDates")]
    public class SelderixExpoInvoiceLineDetailDates
    {
        public int Id { get; set; }
        public int SelderixExpoInvoiceLineDetailId { get; set; }
        [StringLength(4000)]
        public string date_type_description { get; set; }
        [StringLength(10)]
        public string date_expected { get; set; }
        [StringLength(10)]
        public string date_accomplishment { get; set; }
        [StringLength(20)]
        public string type { get; set; }

        public virtual SelderixExpoInvoiceLineDetail SelderixExpoInvoiceLineDetail { get; set; }
    }

    [Table("SelderixExpoInvoiceLineDetailPartners")]
    public class SelderixExpoInvoiceLineDetailPartners
    {
        public int Id { get; set; }
        public int SelderixExpoInvoiceLineDetailId { get; set; }
        [StringLength(20)]
        public string type { get; set; }
        [StringLength(30)]
        public string partners_code { get; set; }
        [StringLength(150)]
        public string partners_name { get; set; }

        public virtual SelderixExpoInvoiceLineDetail SelderixExpoInvoiceLineDetail { get; set; }
    }

    [Table("SelderixExpoInvoiceLineDetailText")]
    public class SelderixExpoInvoiceLineDetailText
    {
        public int Id { get; set; }
        public int SelderixExpoInvoiceLineDetailId { get; set; }
        [StringLength(30)]
        public string type { get; set; }
        [StringLength(30)]
        public string text_code { get; set; }
        [StringLength(4000)]
        public string text_description { get; set; }

        public virtual SelderixExpoInvoiceLineDetail SelderixExpoInvoiceLineDetail { get; set; }
    }

    [Table("SelderixExpoInvoiceLineDetailValues")]
    public class SelderixExpoInvoiceLineDetailValues
    {
        public int Id { get; set; }
        public int SelderixExpoInvoiceLineDetailId { get; set; }
        [StringLength(30)]
        public string type { get; set; }
        public Nullable<decimal> value { get; set; }

        public virtual SelderixExpoInvoiceLineDetail SelderixExpoInvoiceLineDetail { get; set; }
    }
}

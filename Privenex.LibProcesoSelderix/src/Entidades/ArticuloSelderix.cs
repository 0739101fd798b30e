/*
 * Entity Framework entity for one line of a cover sheet, carrying tariff code, quantities, prices,
 * origin, units and invoice data. Most numeric and date columns are nullable, so a row can be
 * saved before every value is known.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    [Table("ArticuloSelderix")]
    public class ArticuloSelderix
    {
        /// <summary>
        /// Interno is both part of the key and the foreign key to CaratulaSelderix, so a line
        /// cannot exist without its cover sheet.
        /// </summary>
        [Column(Order = 0)]
        [Key]
        [StringLength(50)]
        [ForeignKey("CaratulaSelderix")]
        public string Interno { get; set; }
        /// <summary>
        /// LineaNro is not generated by the database, so each line number must be set and be unique
        /// within its Interno, or the composite key collides.
        /// </summary>
        [Column(Order = 1)]
        [Key]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.None)]
        public int LineaNro { get; set; }
        [StringLength(50)]
        public string Ncm { get; set; }
        public decimal? PrecioUnitario { get; set; }
        public decimal? Cantidad { get; set; }
        public decimal? Total { get; set; }
        [StringLength(50)]
        public string Catalogo { get; set; }
        [StringLength(50)]
        public string ArticuloNro { get; set; }
        public EstadoArticuloSelderix Estado { get; set; }
        [StringLength(5)]
        public string PaisOrigen { get; set; }
        [StringLength(5)]
        public string PaisProcedencia { get; set; }
        public string Sufijos { get; set; }
        [StringLength(5)]
        public string UnidadDeclarada { get; set; }
        public decimal? KgNeto { get; set; }
        public string Descripcion { get; set; }
        
        /// <summary>
        /// EnCatalogo and Estado are non-nullable, so when not set they default to false and to the
        /// enum's zero value.
        /// </summary>
        public bool EnCatalogo { get; set; }
        public string NroFactura { get; set; }
        public DateTime? FechaFactura { get; set; }
        public decimal? ValorFactura { get; set; }
        public string DivisaFactura { get; set; }
        public int? LineaNroFacturaSelderix { get; set; }
        public string NroItemInterlog { get; set; }
        public string NroSubitemInterlog { get; set; }
        public bool? BienUso { get; set; }
        public int? EstadoMercaderia { get; set; }
        public decimal? InsumosAConsumo { get; set; }
        public string UnidadEstadistica { get; set; }
        public decimal? CantidadEstadistica { get; set; }
        public string ConsignatarioFactura { get; set; }
        public decimal? VolumenTotalFactura { get; set; }
        public string ReferenciaSelderixImpoDefinitiva { get; set; }
         

        
        /// <summary>
        /// Virtual navigation to the owning cover sheet, resolved through Interno, so Entity
        /// Framework can lazy-load it.
        /// </summary>
        public virtual CaratulaSelderix CaratulaSelderix { get; set; }
    }
}

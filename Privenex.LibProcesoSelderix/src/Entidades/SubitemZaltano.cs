/*
 * Entity for the subitems table, one row per subitem, linked to its CaratulaZaltano through
 * interno. The database fills id on insert, and the caller sets every other column within the
 * StringLength bounds shown. Numeric columns are nullable, so an unset quantity or amount stays
 * null rather than zero. Prices use the money column type, while quantities and weights use
 * double.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    [Table("subitems")]
    public class SubitemZaltano
    {
        /// <summary>
        /// Identity column: the database assigns the value on insert, so any value set before
        /// saving is not used for the new row.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int id { set; get; }
        [StringLength(50)]
        public string id2 { set; get; }
        /// <summary>
        /// ForeignKey names the Caratula navigation property, so interno holds the key of the
        /// related CaratulaZaltano, and changing it re-points the subitem.
        /// </summary>
        [StringLength(40)]
        [ForeignKey("Caratula")]
        public string interno { set; get; }
        [StringLength(40)]
        public string IdCatalogo { set; get; }
        [StringLength(80)]
        public string IDARTICULO { set; get; }
        [StringLength(15)]
        public string ncm { set; get; }
        /// <summary>
        /// Only two characters, so the customer's unit codes must go through MapeoUnidadSelderix
        /// before being stored here.
        /// </summary>
        [StringLength(2)]
        public string IdUnidad { set; get; }
        /// <summary>
        /// Declared as double, while ItemsSubitemsRET carries CANTIDAD_DECLARADA as decimal; C#
        /// needs an explicit cast from decimal to double, and that cast can lose precision.
        /// </summary>
        public Nullable<double> Cantidad { set; get; }
        /// <summary>
        /// Stored as SQL Server money, which keeps four decimal places, so extra decimals in a
        /// decimal price are rounded on save.
        /// </summary>
        [Column(TypeName = "money")]
        public Nullable<decimal> Preciounitario { set; get; }
        [StringLength(2)]
        public string Estadistica { set; get; }
        public Nullable<double> valorrelacionestadistica { set; get; }
        /// <summary>
        /// Three characters at most; longer customer country codes must be mapped through
        /// MapeoPaisSelderix first.
        /// </summary>
        [StringLength(3)]
        public string IdPais { set; get; }
        [StringLength(1)]
        public string EstadoMerc { set; get; }
        [StringLength(4000)]
        public string descripcion { set; get; }
        [StringLength(1)]
        public string Biendeuso { set; get; }
        [StringLength(30)]
        public string codprorrateo { set; get; }
        public Nullable<double> insumostemp { set; get; }
        public Nullable<double> insumosacons { set; get; }
        [StringLength(20)]
        public string cancelaciones { set; get; }
        [StringLength(10)]
        public string cancCantidad { set; get; }
        [StringLength(15)]
        public string cancnroitem { set; get; }
        [StringLength(15)]
        public string cancnrosubitem { set; get; }
        [StringLength(50)]
        public string deresp { set; get; }
        [Column(TypeName = "money")]
        public Nullable<decimal> valorderesp { set; get; }
        [StringLength(255)]
        public string SUFIJOS { set; get; }
        [StringLength(1)]
        public string lapi { set; get; }
        public Nullable<double> KGNETO { set; get; }
        public Nullable<double> KGBRUTO { set; get; }
        public Nullable<double> FOB { set; get; }
        public Nullable<double> SBTREI { set; get; }
        [StringLength(80)]
        public string ITFILLER { set; get; }
        [StringLength(1000)]
        public string otros { set; get; }
        [StringLength(28)]
        public string codigoean { set; get; }
        [StringLength(7)]
        public string ONCCACategoria { set; get; }
        [StringLength(7)]
        public string ONCCACortes { set; get; }
        public Nullable<int> idext { set; get; }
        [StringLength(255)]
        public string certorig { set; get; }
        [StringLength(20)]
        public string ctit { set; get; }
        [StringLength(1)]
        public string tipoitem { set; get; }
        /// <summary>
        /// Allows four characters, one more than IdPais, so a code that fits here may not fit
        /// IdPais.
        /// </summary>
        [StringLength(4)]
        public string idpaisproc { set; get; }
        public Nullable<int> idexportacion { set; get; }
        public Nullable<double> ajusteincluir { set; get; }
        public Nullable<double> ajustededucir { set; get; }
        [StringLength(10)]
        public string naladisa { set; get; }
        [StringLength(400)]
        public string Descripcion_Rensatix { set; get; }
        [StringLength(30)]
        public string factura_nro { set; get; }
        [StringLength(1)]
        public string itventajas { set; get; }
        /// <summary>
        /// Item and subitem numbers are strings limited to four characters, so a number above 9999
        /// will not fit.
        /// </summary>
        [StringLength(4)]
        public string NROITEM { set; get; }
        [StringLength(4)]
        public string NROSUBITEM { set; get; }
        public Nullable<int> item_asociado { set; get; }
        [StringLength(50)]
        public string CodArtAlternativo { set; get; }
        [StringLength(10)]
        public string IDNormasOrigenNCM { set; get; }
        [StringLength(10)]
        public string IDNormasOrigenNALADISA { set; get; }


        /// <summary>
        /// Virtual so Entity Framework can lazy-load the CaratulaZaltano when proxies are enabled;
        /// it is resolved through interno.
        /// </summary>
        public virtual CaratulaZaltano Caratula { set; get; }
    }
}

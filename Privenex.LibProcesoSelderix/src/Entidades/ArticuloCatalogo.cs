/*
 * Describes one article row of the catarticulos table through data annotations. The class holds no
 * logic, only typed columns with length caps. A row is identified by the pair of catalog id and
 * article id, so the same article id can appear once in each catalog. Every numeric and date
 * column is nullable, so a missing value stays null instead of becoming zero.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    /// <summary>
    /// Table names the database table explicitly, so renaming the class does not change the
    /// mapping.
    /// </summary>
    [Table("catarticulos")]
    public class ArticuloCatalogo
    {
        // IDCATALOGO + IDARTICULO → pk
        [Key, StringLength(20),Column(Order = 0)]
        public string IdCatalogo { set; get; }

        /// <summary>
        /// Both key properties carry a Column Order, which fixes the composite key as (IdCatalogo,
        /// IDARTICULO). The two Order values must stay distinct.
        /// </summary>
        [Key,StringLength(80),Column(Order = 1)]
        public string IDARTICULO { set; get; }

        // NCM
        [StringLength(15)]
        public string ncm { set; get; }

        /// <summary>
        /// StringLength caps the code at two characters. Validation rejects longer values, and
        /// schema mapping uses the limit as the column size.
        /// </summary>
        [StringLength(2)]
        public string IdUnidad
        {
            get;set;
        }

        /// <summary>
        /// Cantidad and Preciounitario are nullable doubles, so an unset quantity or price is null,
        /// not 0.
        /// </summary>
        public double? Cantidad { set; get; }

        public double? Preciounitario { set; get; }

        // ESTADISTICA UNIDAD
        [StringLength(2)]
        public string Estadistica { set; get; }

        public double? valorrelacionestadistica { set; get; }

        [StringLength(3)]
        public string IdPais { set; get; }

        [StringLength(1)]
        public string EstadoMerc { set; get; }

        [StringLength(255)]
        public string Sufijos { set; get; }

        /// <summary>
        /// descripcion allows up to 4000 characters, ten times the 400-character cap of
        /// Descripcion_Rensatix.
        /// </summary>
        [StringLength(4000)]
        public string descripcion { set; get; }

        [StringLength(1)]
        public string Biendeuso { set; get; }

        [StringLength(30)]
        public string codprorrateo { set; get; }

        [StringLength(20)]
        public string insumostemp { set; get; }

        [StringLength(20)]
        public string insumosacons { set; get; }

        [StringLength(20)]
        public string cancelaciones { set; get; }

        [StringLength(10)]
        public string cancCantidad { set; get; }

        // NUMERO DE ITEM DE LA CANCELACION
        [StringLength(15)]
        public string cancnroitem { set; get; }

        // NUMERO DE SUBITEM DE LA CANCELACION
        [StringLength(15)]
        public string cancnrosubitem { set; get; }

        [StringLength(50)]
        public string deresp { set; get; }

        [StringLength(50)]
        public string valorderesp { set; get; }

        [StringLength(1)]
        public string lapi { set; get; }

        public double? KGNETO { set; get; }

        public double? FOB { set; get; }

        [StringLength(15)]
        public string ITFILLER { set; get; }

        [StringLength(1000)]
        public string otros { set; get; }

        [StringLength(14)]
        public string codigoean { set; get; }

        public double? ArtKgUnitario { set; get; }

        [StringLength(7)]
        public string ONCCACategoria { set; get; }

        [StringLength(7)]
        public string ONCCACortes { set; get; }

        [StringLength(200)]
        public string usuario { set; get; }

        /// <summary>
        /// fecha is nullable, so a row without a date keeps null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? fecha { set; get; }

        [StringLength(20)]
        public string estado { set; get; }

        [StringLength(4)]
        public string idpaisproc { set; get; }

        [StringLength(10)]
        public string naladisa { set; get; }

        [StringLength(400)]
        public string Descripcion_Rensatix { set; get; }

        /// <summary>
        /// observacion1 through observacion9 are separate columns with the same 4000-character cap,
        /// not a collection.
        /// </summary>
        [StringLength(4000)]
        public string observacion1 { set; get; }
        [StringLength(4000)]
        public string observacion2 { set; get; }
        [StringLength(4000)]
        public string observacion3 { set; get; }
        [StringLength(4000)]
        public string observacion4 { set; get; }
        [StringLength(4000)]
        public string observacion5 { set; get; }
        [StringLength(4000)]
        public string observacion6 { set; get; }
        [StringLength(4000)]
        public string observacion7 { set; get; }
        [StringLength(4000)]
        public string observacion8 { set; get; }
        [StringLength(4000)]
        public string observacion9 { set; get; }

        [StringLength(10)]
        public string IDNormasOrigenNCM { set; get; }

        [StringLength(10)]
        public string IDNormasOrigenNALADISA { set; get; }

        /// <summary>
        /// tieneSYDELIA is an int?, so null, 0 and other values remain distinct states.
        /// </summary>
        public int? tieneSYDELIA { set; get; }
        [StringLength(10)]
        public string anexoSYDELIA { set; get; }
        [StringLength(10)]
        public string anexoLNAanterior { set; get; }
    }
}

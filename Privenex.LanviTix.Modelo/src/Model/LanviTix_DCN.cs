/*
 * Declares one row with many optional fields, each row linked to its LanviTix_DDT through
 * LanviTix_DDTID and the virtual navigation property. The numeric fields are nullable doubles
 * except NDCNVER, which is an int?, and DDCNETA is a DateTime?. String lengths are capped by
 * MaxLength.
 */
namespace Privenex.LanviTix.Modelo.Model
{
	using System;
    using System.ComponentModel.DataAnnotations;
    using System.Xml.Serialization;
    using GarneRen.General.Entidades.Atributos.SQL;
    using GarneRen.General.Entidades.Atributos.WebUtils;
    using GarneRen.General.Entidades.Enums.WebUtils;   
    using System.ComponentModel.DataAnnotations.Schema;  
    
	/// <summary>
	/// Stored row tied to one LanviTix_DDT, holding the DCN fields; the nullable numeric,
	/// date and string members are written as XML attributes only when set.
	/// </summary>
	public class LanviTix_DCN
	{
		#region Propiedades

		/// <summary>
		/// WhereUpdate and WhereDelete make ID the row selector for updates and deletes, and
		/// Actualizable false keeps it out of the updated columns; Insert is left at its default
		/// here.
		/// </summary>
		[SqlAttribute(WhereUpdate = true, WhereDelete = true, Actualizable = false)]
		public int ID { get; set; }

		[XmlAttribute]
		[MaxLength(16)]
		public string IDCN { get; set; }

		[XmlAttribute]
		public double? NDCNART { get; set; }

		/// <summary>
		/// With no XmlAttribute, XmlSerializer writes this key and the navigation property below as
		/// child elements, not as attributes.
		/// </summary>
		public int LanviTix_DDTID { get; set; }
		public virtual LanviTix_DDT LanviTix_DDT { get; set; } //relacion LanviTix_DDT con LanviTix_DCN
		
		[XmlAttribute]
		[MaxLength(16)]
		public string IDCNAPU { get; set; }

		[XmlAttribute]
		public double? NDCNARTAPU { get; set; }

		[XmlAttribute]
		public double? NDCNSBTAPU { get; set; }

		[XmlAttribute]
		[MaxLength(16)]
		public string IDCNESPNCE { get; set; }

		[XmlAttribute]
		[MaxLength(3)]
		public string CDCNBUR { get; set; }

		[XmlAttribute]
		public double? QDCNAPU { get; set; }

		[XmlAttribute]
		[MaxLength(3)]
		public string CDCNETA { get; set; }

		[XmlAttribute]
		public DateTime? DDCNETA { get; set; }

		[XmlAttribute]
		[MaxLength(1)]
		public string CDCNNCM { get; set; }

		[XmlAttribute]
		[MaxLength(13)]
		public string CDCNEXPEDT { get; set; }

		[XmlAttribute]
		[MaxLength(50)]
		public string CDCNEXPAPU { get; set; }

		[XmlAttribute]
		public double? NDCNORDEN { get; set; }

		[XmlAttribute]
		[MaxLength(10)]
		public string CDCNRESOL { get; set; }

		[XmlAttribute]
		public double? QETI { get; set; }

		[XmlAttribute]
		public double? QIIM { get; set; }

		[XmlAttribute]
		[MaxLength(1)]
		public string CDCNPOST { get; set; }

		[XmlAttribute]
		[MaxLength(14)]
		public string IDCNCTC { get; set; }

		/// <summary>
		/// NDCNVER is the only int? field here, so unlike the double? fields it cannot hold a
		/// fractional value.
		/// </summary>
		[XmlAttribute]
		public int? NDCNVER { get; set; }

		[XmlAttribute]
		[MaxLength(1)]
		public string CDCNIREV { get; set; }

		[XmlAttribute]
		public double? QDCNRESG { get; set; }

		[XmlAttribute]
		public double? QDCNCONF { get; set; }

		#endregion
	}
}

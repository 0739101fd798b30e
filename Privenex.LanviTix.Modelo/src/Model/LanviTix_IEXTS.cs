/*
 * Row tied to a LanviTix_DDT and keyed by the string OFIC, with its data fields marked as XML
 * attributes and most strings capped by MaxLength, carrying IDDT, IEXT, CDDTAGR, NDDTIMMIOE, a
 * reference, an optional FOFIC timestamp, host and user.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace Privenex.LanviTix.Modelo.Model
{
	public class LanviTix_IEXTS
	{
		/// <summary>
		/// OFIC is both the key and the WHERE column for updates, and is flagged not updatable.
		/// </summary>
		[Key]
		[XmlAttribute]
        [GarneRen.General.Entidades.Atributos.SQL.Sql(Actualizable=false,WhereUpdate=true)]
		public string OFIC { get; set; }
		[XmlAttribute]
		[MaxLength(20)]
        public string IDDT { get; set; }

        public int LanviTix_DDTID { get; set; }
        public virtual LanviTix_DDT LanviTix_DDT { get; set; }
		[XmlAttribute]
		[MaxLength(20)]
		public string IEXT { get; set; }
		[XmlAttribute]
		[MaxLength(20)]
		public string CDDTAGR { get; set; }
		[XmlAttribute]
		[MaxLength(20)]
		public string NDDTIMMIOE { get; set; }
		[XmlAttribute]
		[MaxLength(50)]
		public string REF { get; set; }
		[XmlAttribute]
		public DateTime? FOFIC { get; set; }
		[XmlAttribute]
		[MaxLength(50)]
		public string HOST { get; set; }
		[XmlAttribute]
		[MaxLength(50)]
		public string USR { get; set; }
	}
}

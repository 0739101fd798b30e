/*
 * Child row of a LanviTix_DDT whose data fields are XML attributes: short codes capped between 1
 * and 16 characters, three nullable double amounts and an optional date.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace Privenex.LanviTix.Modelo.Model
{
	public class LanviTix_LIT
	{
		/// <summary>
		/// ID is the WHERE column for update and delete and is flagged not updatable, but unlike
		/// SRG and TRC it is not excluded from inserts.
		/// </summary>
		[Sql(WhereUpdate=true,WhereDelete=true,Actualizable=false)]
		public int ID { get; set; }
		[XmlAttribute]
		[MaxLength(16)]
		public string ILIQ { get; set; }

        public int LanviTix_DDTID { get; set; }
        public virtual LanviTix_DDT LanviTix_DDT { get; set; }
		[XmlAttribute]
		[MaxLength(3)]
		public string CLITTAX { get; set; }
		[XmlAttribute]
		[MaxLength(1)]
		public string CLITTYP { get; set; }
		[XmlAttribute]
		public double? MLIT { get; set; }
		[XmlAttribute]
		public double? MLITBOC { get; set; }
		[XmlAttribute]
		public double? MLITSAL { get; set; }
		[XmlAttribute]
		[MaxLength(4)]
		public string CLITMOT { get; set; }
		[XmlAttribute]
		public DateTime? DLITVEN { get; set; }
		[XmlAttribute]
		[MaxLength(5)]
		public string CLIT_ { get; set; }
	}
}

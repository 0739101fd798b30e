/*
 * Child row of a LanviTix_DDT with ILIQ and NART identifiers, short tax and type codes and four
 * nullable doubles, every data field marked as an XML attribute.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace Privenex.LanviTix.Modelo.Model
{
	public class LanviTix_LQA
	{
		/// <summary>
		/// ID is the WHERE column for update and delete and is flagged not updatable.
		/// </summary>
		[Sql(WhereUpdate=true,WhereDelete=true,Actualizable=false)]
		public int ID { get; set; }
		[XmlAttribute]
		[MaxLength(16)]
		public string ILIQ { get; set; }
		/// <summary>
		/// NART is capped at four characters, while ILIQ allows sixteen.
		/// </summary>
		[XmlAttribute]
		[MaxLength(4)]
		public string NART { get; set; }

        public int LanviTix_DDTID { get; set; }
        public virtual LanviTix_DDT LanviTix_DDT { get; set; }
		[XmlAttribute]
		[MaxLength(3)]
		public string CLQATAX { get; set; }
		[XmlAttribute]
		[MaxLength(1)]
		public string CLQATYP { get; set; }
		[XmlAttribute]
		[MaxLength(4)]
		public string CLQAMOTGAR { get; set; }
		[XmlAttribute]
		public double? MLQA { get; set; }
		[XmlAttribute]
		public double? MLQABAS { get; set; }
		[XmlAttribute]
		public double? QLQACOEFIC { get; set; }
		[XmlAttribute]
		public double? MLQABOC { get; set; }
		[XmlAttribute]
		[MaxLength(5)]
		public string CLQA_ { get; set; }
	}
}

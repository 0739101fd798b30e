/*
 * Child row of a LanviTix_DDT with length-capped codes and two nullable double amounts, every
 * field marked as an XML attribute except the key and the DDT link.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace Privenex.LanviTix.Modelo.Model
{
	public class LanviTix_LPP
	{
		/// <summary>
		/// ID is the WHERE column for update and delete and is flagged not updatable.
		/// </summary>
		[Sql(WhereUpdate=true,WhereDelete=true,Actualizable=false)]
		public int ID { get; set; }
		[XmlAttribute]
		[MaxLength(16)]
		public string IDDT { get; set; }

        public int LanviTix_DDTID { get; set; }
        public virtual LanviTix_DDT LanviTix_DDT { get; set; }
		[XmlAttribute]
		[MaxLength(3)]
		public string CLPPTIPCTA { get; set; }
		[XmlAttribute]
		[MaxLength(2)]
		public string CLPPMDPAGO { get; set; }
		[XmlAttribute]
		[MaxLength(9)]
		public string CLPPBOL { get; set; }
		[XmlAttribute]
		public double? MLPPIMPPAG { get; set; }
		[XmlAttribute]
		public double? MLPPIMPCON { get; set; }
		[XmlAttribute]
		[MaxLength(2)]
		public string CLPPEXE { get; set; }
	}
}

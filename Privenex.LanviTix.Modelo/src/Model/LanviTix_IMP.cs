/*
 * Child row of a LanviTix_DDT holding a VALOR for a sheet number, type and field number, with all
 * four data fields marked as XML attributes.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace Privenex.LanviTix.Modelo.Model
{
	public class LanviTix_IMP
	{
		[Sql(WhereUpdate=true,WhereDelete=true,Actualizable=false)]
		public int ID { get; set; }

        public int LanviTix_DDTID { get; set; }
        public virtual LanviTix_DDT LanviTix_DDT { get; set; }
		[XmlAttribute]
		public int? NRO_HOJA { get; set; }
		[XmlAttribute]
		public int? TIPO { get; set; }
		[XmlAttribute]
		[MaxLength(5)]
		public string NRO_CAMPO { get; set; }
		[XmlAttribute]
		public string VALOR { get; set; }
	}
}

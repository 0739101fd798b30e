namespace Privenex.LanviTix.Modelo.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.Xml.Serialization;
    using GarneRen.General.Entidades.Atributos.SQL;
    using GarneRen.General.Entidades.Atributos.WebUtils;
    using GarneRen.General.Entidades.Enums.WebUtils;   
    using System.ComponentModel.DataAnnotations.Schema;  
    
	/// <summary>
	/// Stored row tied to one LanviTix_DDT, holding the CCIB fields; several of them are
	/// limited to a single character.
	/// </summary>
	public class LanviTix_CIB
	{
		#region Propiedades

		/// <summary>
		/// Key used in the WHERE of updates and deletes and never updated itself.
		/// </summary>
		[SqlAttribute(WhereUpdate = true, WhereDelete = true, Actualizable = false)]
		public int ID { get; set; }

		[XmlAttribute]
		[MaxLength(16)]
		public string IDDT { get; set; }

		/// <summary>
		/// Foreign key that pairs with the navigation property below; it must name an existing DDT
		/// row.
		/// </summary>
		public int LanviTix_DDTID { get; set; }
		public virtual LanviTix_DDT LanviTix_DDT { get; set; } //relacion LanviTix_DDT con LanviTix_CIB
		
		[XmlAttribute]
		[MaxLength(1)]
		public string CCIBEXENTO { get; set; }

		[XmlAttribute]
		[MaxLength(1)]
		public string CCIBINSCON { get; set; }

		[XmlAttribute]
		[MaxLength(12)]
		public string CCIBNUMINS { get; set; }

		[XmlAttribute]
		[MaxLength(1)]
		public string CCIBSTUIB { get; set; }

		#endregion
	}
}

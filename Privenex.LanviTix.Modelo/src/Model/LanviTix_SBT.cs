/*
 * Sub-item row of a LanviTix_DDT whose fields serve as XML attributes, as a list-display schema
 * and as a web API payload. WebUtilsListaAtributo sets which columns a list shows, their headers
 * and alignment, and which are totalled, with ID as the hidden identifier and ISBT as the name
 * column. ToWebApi copies exactly the seven columns marked MostrarEnLista=true into a
 * SubItemWebApi.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using Privenex.LanviTix.Modelo.WebApi;
using GarneRen.General.Entidades.Atributos.WebUtils;

namespace Privenex.LanviTix.Modelo.Model
{
	public class LanviTix_SBT
	{
		/// <summary>
		/// ID is the WHERE column for update and delete, is not updatable, and is the list
		/// identifier while staying hidden.
		/// </summary>
		[Sql(WhereUpdate=true,WhereDelete=true,Actualizable=false)]
		[WebUtilsListaAtributo(EsIdentificador=true, MostrarEnLista=false)]
		public int ID { get; set; }
		[XmlAttribute]
		[MaxLength(16)]
		public string IDDT { get; set; }
		/// <summary>
		/// NART is kept in the row but hidden from the list.
		/// </summary>
		[XmlAttribute]
		[MaxLength(4)]
		[WebUtilsListaAtributo(MostrarEnLista=false)]
		public string NART { get; set; }

        public int LanviTix_DDTID { get; set; }
        public virtual LanviTix_DDT LanviTix_DDT { get; set; }
        /// <summary>
        /// ISBT is the centered name column; its header text comes from NombreColumna and matches
        /// the DisplayName.
        /// </summary>
        [XmlAttribute,DisplayName("Nro. Subitem")]
        [WebUtilsListaAtributo(NombreIdentificador=true, MostrarEnLista=true, Alineacion=GarneRen.General.Entidades.Enums.WebUtils.WebUtilsAlineacionEnum.Centrado, NombreColumna="Nro. Subitem")]
        [MaxLength(4)]
        public string ISBT { get; set; }
		
        /// <summary>
        /// The four totalled columns, MSBTFOB, QSBTUNTDCL, QSBTDE and QSBTUNTEST, are all
        /// right-aligned numeric values.
        /// </summary>
        [XmlAttribute,DisplayName("Monto FOB")]
        [WebUtilsListaAtributo(Totalizar=true, MostrarEnLista=true, Alineacion=GarneRen.General.Entidades.Enums.WebUtils.WebUtilsAlineacionEnum.Derecha, NombreColumna="Monto FOB")]
        public double? MSBTFOB { get; set; }

        // Cantidad Declarada
        [XmlAttribute, DisplayName("Cantidad Declarada")]
            [WebUtilsListaAtributo(NombreColumna = "Cantidad Declarada", Alineacion = GarneRen.General.Entidades.Enums.WebUtils.WebUtilsAlineacionEnum.Derecha, MostrarEnLista = true, Totalizar = true)]
        public double? QSBTUNTDCL { get; set; }
		/// <summary>
		/// Fields without WebUtilsListaAtributo, such as MSBTUNITAR and LSBTMARCA, are never copied
		/// by ToWebApi.
		/// </summary>
		[XmlAttribute]
		public double? MSBTUNITAR { get; set; }
		[XmlAttribute]
		[MaxLength(40)]
		public string LSBTMARCA { get; set; }
		/// <summary>
		/// The list header is a shortened form of the DisplayName, so the two labels differ here.
		/// </summary>
		[XmlAttribute, DisplayName("Cantidad Unidades Derecho Especifico")]
            [WebUtilsListaAtributo(NombreColumna = "Cant. Unid. Der. Espec.", Alineacion = GarneRen.General.Entidades.Enums.WebUtils.WebUtilsAlineacionEnum.Derecha, MostrarEnLista = true, Totalizar = true)]
        public double? QSBTDE { get; set; }
        [XmlAttribute, DisplayName("Sufijos")]
            [WebUtilsListaAtributo(NombreColumna = "Sufijos", Alineacion=GarneRen.General.Entidades.Enums.WebUtils.WebUtilsAlineacionEnum.Izquierda, MostrarEnLista=true)]
        [MaxLength(250)]
        public string CSBTSVL { get; set; }
		[XmlAttribute]
		[MaxLength(20)]
		public string IEXT { get; set; }
		[XmlAttribute]
		public double? QSBTUNTDSP { get; set; }
		[XmlAttribute]
		[MaxLength(4)]
		public string ISBTREF { get; set; }
		[XmlAttribute]
		public double? MSBTFOBDOL { get; set; }
		[XmlAttribute, DisplayName("Cantidad estadistica")]
            [WebUtilsListaAtributo(NombreColumna = "Cant. Est.", Alineacion = GarneRen.General.Entidades.Enums.WebUtils.WebUtilsAlineacionEnum.Derecha, MostrarEnLista = true, Totalizar = true)]
        public double? QSBTUNTEST { get; set; }
		[XmlAttribute]
		public double? QSBTVALST { get; set; }

        [XmlAttribute, DisplayName("Codigo Producto")]
            [WebUtilsListaAtributo(NombreColumna = "Codigo Producto", Alineacion=GarneRen.General.Entidades.Enums.WebUtils.WebUtilsAlineacionEnum.Izquierda, MostrarEnLista=true)]
        [MaxLength(14)]
        public string CSBTCODEAN { get; set; }

        /// <summary>
        /// Maps each listed column to a named property and passes the nullable amounts through as
        /// they are, so a missing FOB stays null in the payload.
        /// </summary>
        public SubItemWebApi ToWebApi()
        {
            SubItemWebApi s = new SubItemWebApi();
            s.NroSubItem = ISBT;
            s.MontoFOB = MSBTFOB;
            s.CantidadDeclarada = QSBTUNTDCL;
            s.CantidadUnidadesDerechoEspecifico = QSBTDE;
            s.Sufijos = CSBTSVL;
            s.CantidadEstadistica = QSBTUNTEST;
            s.CodigoProducto = CSBTCODEAN;
            return s;
        }
	}
}

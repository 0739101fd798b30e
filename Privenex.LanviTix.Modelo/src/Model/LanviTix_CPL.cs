/*
 * Describes one row linked to a LanviTix_DDT, whose attributes drive SQL statement building, XML
 * attribute output and the columns and filters of web lists. The constructor sets defaults before
 * any field is read. ToWebApi copies four fields into an InformacionComplementariaWebApi for the
 * web API, and ToString gives a short code-and-value text.
 */
namespace Privenex.LanviTix.Modelo.Model
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Collections.Generic;    
    using System.Xml.Serialization;
    using GarneRen.General.Entidades.Atributos.SQL;
    using GarneRen.General.Entidades.Atributos.WebUtils;
    using GarneRen.General.Entidades.Enums.WebUtils;   
    using Privenex.LanviTix.Modelo.WebApi;

	public class LanviTix_CPL
	{
		#region Propiedades

		public LanviTix_CPL()
        {
            // Starts as an empty list so callers can add item IDs without a null check; because it
            // is NotMapped, it is never stored.
            ModificacionMasivaItems = new List<int>();
            // New rows default their data type to "D" unless the caller sets ICPLDIF afterwards.
            ICPLDIF = "D";
        }

		/// <summary>
		/// Insert and Actualizable are false, so ID is never written by an insert or an update and
		/// only selects the row in update and delete filters.
		/// </summary>
		[SqlAttribute(WhereUpdate = true, WhereDelete = true, Actualizable = false, Insert = false)]
		[WebUtilsListaAtributo(MostrarEnLista = false, Filtro = false, EsIdentificador = true)]
		public int ID { get; set; }

        [DisplayName("Nro. Despacho")]
		[XmlAttribute]
		[MaxLength(16)]
		[WebUtilsListaAtributo(NombreColumna = "Nro. Despacho", Alineacion = WebUtilsAlineacionEnum.Izquierda, MostrarEnLista = false, Filtro = false)]
		public string ICPL { get; set; }

        [DisplayName("Item")]
		[XmlAttribute]
		[MaxLength(4)]
		[SqlAttribute(WhereExiste = true)]
		[WebUtilsListaAtributo(NombreColumna = "Item", Alineacion = WebUtilsAlineacionEnum.Derecha, MostrarEnLista = false, Filtro = false)]
		public string NART { get; set; }

		/// <summary>
		/// Together with NART and CCPL, this is one of the three fields flagged WhereExiste.
		/// </summary>
		[SqlAttribute(WhereExiste = true)]
		public int LanviTix_DDTID { get; set; }
		public virtual LanviTix_DDT LanviTix_DDT { get; set; } //relacion LanviTix_DDT con LanviTix_CPL
		
        [DisplayName("Codigo")]
		[XmlAttribute]
		[MaxLength(16)]
		[SqlAttribute(WhereExiste = true)]
		[WebUtilsListaAtributo(NombreColumna = "Codigo", Alineacion = WebUtilsAlineacionEnum.Izquierda, NombreIdentificador = true, MostrarEnLista = true, Filtro = true)]
		public string CCPL { get; set; }

        [DisplayName("Tipo de dato")]
		[XmlAttribute]
		[MaxLength(1)]
		[WebUtilsListaAtributo(NombreColumna = "Tipo de dato", Alineacion = WebUtilsAlineacionEnum.Derecha, MostrarEnLista = false, Filtro = false)]
		public string ICPLDIF { get; set; }

        [DisplayName("Valor")]
		[XmlAttribute]
		[MaxLength(40)]
		[WebUtilsListaAtributo(NombreColumna = "Valor", Alineacion = WebUtilsAlineacionEnum.Izquierda, MostrarEnLista = true, Filtro = true)]
		public string MCPL { get; set; }

        [NotMapped]
        [WebUtilsListaAtributo(MostrarEnLista = false, Filtro = false)]
        public List<int> ModificacionMasivaItems { get; set; }
		#endregion
        #region Metodos
        
        public InformacionComplementariaWebApi ToWebApi() // Pasa de el Modelo a la clase que maneja web api
        {
            var respuesta = new InformacionComplementariaWebApi();

            respuesta.Codigo = this.CCPL;
            respuesta.TipoDato = this.ICPLDIF;
            respuesta.Valor = this.MCPL;
            // Fields are copied as they are, with no null checks, so null members stay null in the
            // result.
            respuesta.Item = NART;

            return respuesta;
        }

        public override string ToString()
        {
            // Null parts concatenate as empty text, so a CCPL of "A1" with a null MCPL gives "A1 =
            // ".
            return CCPL + " = " + MCPL;
        }


        #endregion
	}
}

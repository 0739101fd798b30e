/*
 * Row of a LanviTix_DDT carrying a code CSRG for an item NART, listed with CSRG as the centered
 * name column and ID as the hidden identifier; ToWebApi returns only the code and the item.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using Privenex.LanviTix.Modelo.WebApi;
using GarneRen.General.Entidades.Atributos.WebUtils;

namespace Privenex.LanviTix.Modelo.Model
{
	public class LanviTix_SRG
	{
        /// <summary>
        /// Unlike several sibling rows, ID is also excluded from inserts.
        /// </summary>
        [Sql(WhereUpdate = true, WhereDelete = true, Actualizable = false, Insert=false)]
        [WebUtilsListaAtributo(EsIdentificador = true, MostrarEnLista = false)]
        public int ID { get; set; }
		[XmlAttribute]
		[MaxLength(16)]
		public string ISRG { get; set; }
		/// <summary>
		/// NART, LanviTix_DDTID and CSRG are the only fields flagged WhereExiste; ISRG and ID are
		/// not.
		/// </summary>
		[XmlAttribute]
        [MaxLength(4)]
        [GarneRen.General.Entidades.Atributos.SQL.Sql(WhereExiste = true)]
        public string NART { get; set; }

        [GarneRen.General.Entidades.Atributos.SQL.Sql(WhereExiste = true)]
        public int LanviTix_DDTID { get; set; }
        public virtual LanviTix_DDT LanviTix_DDT { get; set; }
        [XmlAttribute,DisplayName("Codigo")]
        [WebUtilsListaAtributo(Alineacion=GarneRen.General.Entidades.Enums.WebUtils.WebUtilsAlineacionEnum.Centrado, MostrarEnLista=true, NombreColumna="Codigo", NombreIdentificador=true)]
        [MaxLength(16)]
        [GarneRen.General.Entidades.Atributos.SQL.Sql(WhereExiste = true)]
        public string CSRG { get; set; }

        /// <summary>
        /// ISRG and the DDT link are not carried into the payload.
        /// </summary>
        public VentajaWebApi ToWebApi()
        {
            VentajaWebApi v = new VentajaWebApi();

            v.Codigo = CSRG;
            v.Item = NART;

            return v;
        }
	}
}

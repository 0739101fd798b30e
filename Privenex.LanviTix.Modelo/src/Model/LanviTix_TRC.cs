/*
 * Row of a LanviTix_DDT describing a party by document number, document type, address and name;
 * all four are listed, filterable and flagged NombreIdentificador, while ID, the DDT link and IDDT
 * stay hidden.
 */
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using GarneRen.General.Entidades.Atributos.SQL;
using GarneRen.General.Entidades.Atributos.WebUtils;

namespace Privenex.LanviTix.Modelo.Model
{
	public class LanviTix_TRC
	{
        /// <summary>
        /// ID is excluded from inserts and updates and is the WHERE column for update and delete.
        /// </summary>
        [Sql(Actualizable = false, Insert = false, WhereDelete = true, WhereUpdate = true)]
        [WebUtilsListaAtributo(EsIdentificador = true, MostrarEnLista = false)]
        public int ID { get; set; }

        [WebUtilsListaAtributo(MostrarEnLista = false)]
        public int LanviTix_DDTID { get; set; }

        /// <summary>
        /// Unlike the other DDT links in this model, this navigation is not virtual.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = false)]
        public LanviTix_DDT LanviTix_DDT { get; set; }
        [WebUtilsListaAtributo(NombreColumna = "Nro. Documento", Filtro = true, MostrarEnLista = true, NombreIdentificador = true)]
        public string CTRCNUMDOC { get; set; }

        [WebUtilsListaAtributo(NombreColumna = "Tipo Documento", Filtro = true, MostrarEnLista = true, NombreIdentificador = true)]
		public string CTRCTIPDOC { get; set; }
        [WebUtilsListaAtributo(NombreColumna = "Domicilio", Filtro = true, MostrarEnLista = true, NombreIdentificador = true)]
		public string LTRCDOMIC { get; set; }
        [WebUtilsListaAtributo(NombreColumna = "Nombre/Razon Social", Filtro = true, MostrarEnLista = true, NombreIdentificador = true)]
		public string LTRCNOMBRE { get; set; }
		
        /// <summary>
        /// IDDT is stored but hidden from the list.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = false)]
		public string IDDT { get; set; }
	}
}

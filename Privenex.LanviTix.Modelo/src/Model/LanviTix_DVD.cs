/*
 * Holds one document row of a declaration and reduces it to a DocumentoWebApi through ToWebApi.
 * Its XML attributes carry IDVD, NART as text, the document code CDVDDOC, a one-character
 * CDVDPRSDOC and the reference LDVDREFDOC. LDVDREFDOC also carries the WebUtilsListaAtributo with
 * column name "Nro. Factura" and Filtro = true.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Enums.WebUtils;
using System.Xml;
using System.ComponentModel.DataAnnotations.Schema;
using GarneRen.General.Entidades.Atributos.SQL;
using Privenex.LanviTix.Modelo.WebApi;
namespace Privenex.LanviTix.Modelo.Model
{
    /// <summary>
    /// Document declared by a declaration. NART is text here, unlike the nullable int in
    /// LanviTix_Documentos.
    /// </summary>
    public class LanviTix_DVD
    {
        /// <summary>
        /// SqlAttribute adds Insert = false here, which LanviTix_DHA and LanviTix_DIB do not set.
        /// WebUtilsListaAtributo marks the ID as identifier, with MostrarEnLista and Filtro false.
        /// </summary>
        [SqlAttribute(WhereUpdate = true, WhereDelete = true, Actualizable = false, Insert = false)]
        [WebUtilsListaAtributo(EsIdentificador = true, MostrarEnLista = false, Filtro = false)]
        public int ID { get; set; }

        [XmlAttribute]
        [MaxLength(16)]
        public string IDVD { get; set; }

        [XmlAttribute]
        [MaxLength(4)]
        public string NART { get; set; }

        public int LanviTix_DDTID { get; set; }
        public virtual LanviTix_DDT LanviTix_DDT { get; set; }

        //DOC
        [XmlAttribute]
        [DisplayName("Codigo")]
        [MaxLength(16)]
        public string CDVDDOC { get; set; }

        //PRS
        [XmlAttribute]
        [MaxLength(1)]
        public string CDVDPRSDOC { get; set; }

        [XmlAttribute]
        [WebUtilsListaAtributo(NombreIdentificador = true, NombreColumna = "Nro. Factura", Alineacion = WebUtilsAlineacionEnum.Izquierda, MostrarEnLista = true, Filtro = true)]
        [MaxLength(39)]
        public string LDVDREFDOC { get; set; }

        /// <summary>
        /// Copies ID, CDVDDOC as Codigo and LDVDREFDOC as Referencia into a new DocumentoWebApi,
        /// and nulls pass through. IDVD, NART, CDVDPRSDOC and the header link are left out.
        /// </summary>
        public DocumentoWebApi ToWebApi()
        {
            DocumentoWebApi retorno = new DocumentoWebApi();
            retorno.ID = this.ID;
            retorno.Codigo = this.CDVDDOC;
            retorno.Referencia = this.LDVDREFDOC;
            return retorno;
        }
    }
}

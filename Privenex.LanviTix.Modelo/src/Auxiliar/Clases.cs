/*
 * Plain data holders for despacho files, events, processing results and bulk edits, with no
 * behavior beyond constructors. Every list-typed property is created empty in its constructor, so
 * callers can add to it without a null check. Object, string and nullable properties start null.
 * The only other logic is in attributes on MasivaCPL and MasivaSRG: DataAnnotations length limits,
 * XmlSerializer attribute mapping, display names, and settings for the GarneRen WebUtils and SQL
 * attribute types.
 */
using Privenex.LanviTix.Modelo.Enum;
using Privenex.LanviTix.Modelo.Model;
using GarneRen.General.Entidades.Atributos.WebUtils;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace Privenex.LanviTix.Modelo.Auxiliar
{
    /// <summary>
    /// Base64 holds the file content as text; nothing here decodes or checks it, so an invalid
    /// string passes through unchanged.
    /// </summary>
    public class ArchivoDespachoSubir
    {
        public string Nombre { get; set; }

        public string Base64 { get; set; }
    }

    public class CargaBultos
    {
        public string CodigoPuertoAeropuerto { get; set; }
        public string ValorDocumentoTransporte { get; set; }
        public string PresenciaDocumentoTransporte { get; set; }
    }

    public class EnvioEvento
    {
        public int DespachoID { get; set; }		
		public string Evento { get; set; }
        public int? PerfilID { get; set; }
        public int? VentanaRensatixID { get; set; }
        public bool CambiarPerfil { get; set; }
        public string Item { get; set; }
        public List<LanviTix_DVD> Documentos { get; set; }
        public CargaBultos CargaBultos { get; set; }
        public List<LanviTix_CCM> Certificaciones { get; set; }

        /// <summary>
        /// Only Documentos and Certificaciones are created here. CargaBultos stays null until
        /// assigned, and the nullable PerfilID and VentanaRensatixID default to null.
        /// </summary>
        public EnvioEvento()
        {
            Documentos = new List<LanviTix_DVD>();
            Certificaciones = new List<LanviTix_CCM>();
        }
    }

    public class ErrorResultadoProcesamientoArchivoDespacho
    {
        public int Codigo { get; set; }
        public string Descripcion { get; set; }
    }

    /// <summary>
    /// Holds MasivaSRG entries in two separate lists of the same type, next to the LanviTix_ART
    /// items; all three start empty.
    /// </summary>
    public class ItemsModificacionMasivaSRG
    {
        public List<MasivaSRG> SRG_TodosItems { get; set; }
        public List<MasivaSRG> SRG_AlgunosItems { get; set; }
        public List<LanviTix_ART> Items { get; set; }

        public ItemsModificacionMasivaSRG()
        {
            SRG_TodosItems = new List<MasivaSRG>();
            SRG_AlgunosItems = new List<MasivaSRG>();
            Items = new List<LanviTix_ART>();
        }
    }

    /// <summary>
    /// Same shape as ItemsModificacionMasivaSRG, with MasivaCPL entries in place of MasivaSRG.
    /// </summary>
    public class ItemsModificacionMasivaCPL
    {
        public List<MasivaCPL> CPL_TodosItems { get; set; }
        public List<MasivaCPL> CPL_AlgunosItems { get; set; }
        public List<LanviTix_ART> Items { get; set; }

        public ItemsModificacionMasivaCPL()
        {
            CPL_TodosItems = new List<MasivaCPL>();
            CPL_AlgunosItems = new List<MasivaCPL>();
            Items = new List<LanviTix_ART>();
        }
    }

    public class MasivaCPL
    {
        [WebUtilsListaAtributo(EsIdentificador = true, MostrarEnLista = false, Filtro = false)]
        public int ID { get; set; }
        /// <summary>
        /// NrosItems and the Items string are independent properties, and nothing in this class
        /// keeps the text in step with the list of numbers.
        /// </summary>
        [WebUtilsListaAtributo(MostrarEnLista = false, Filtro = false)]
        public List<int> NrosItems { get; set; }
        [DisplayName("Items")]
        [WebUtilsListaAtributo(Alineacion = GarneRen.General.Entidades.Enums.WebUtils.WebUtilsAlineacionEnum.CENTRO, MostrarEnLista = true, Filtro = false)]
        public string Items { get; set; }
        /// <summary>
        /// MaxLength sets limits of 16, 1 and 40 on CCPL, ICPLDIF and MCPL. XmlAttribute makes
        /// XmlSerializer write each one as an attribute rather than a child element.
        /// </summary>
        [DisplayName("Codigo")]
        [XmlAttribute]
        [WebUtilsListaAtributo(Alineacion = GarneRen.General.Entidades.Enums.WebUtils.WebUtilsAlineacionEnum.CENTRO, NombreIdentificador = true, MostrarEnLista = true)]
        [MaxLength(16)]
        public string CCPL { get; set; }
        [DisplayName("Tipo de dato")]
        [XmlAttribute]
        [WebUtilsListaAtributo(Alineacion = GarneRen.General.Entidades.Enums.WebUtils.WebUtilsAlineacionEnum.CENTRO, MostrarEnLista = true)]
        [MaxLength(1)]
        public string ICPLDIF { get; set; }
        [DisplayName("Valor")]
        [XmlAttribute]
        [WebUtilsListaAtributo(Alineacion = GarneRen.General.Entidades.Enums.WebUtils.WebUtilsAlineacionEnum.IZQUIERDA, MostrarEnLista = true)]
        [MaxLength(40)]
        public string MCPL { get; set; }

        /// <summary>
        /// Only NrosItems is created here; the string properties start null.
        /// </summary>
        public MasivaCPL()
        {
            NrosItems = new List<int>();
        }
    }

    public class MasivaSRG
    {
        [WebUtilsListaAtributo(MostrarEnLista = false, Filtro = false)]
        public List<int> NrosItems { get; set; }
        [DisplayName("Items")]
        [WebUtilsListaAtributo(Alineacion = GarneRen.General.Entidades.Enums.WebUtils.WebUtilsAlineacionEnum.CENTRO, MostrarEnLista = true, Filtro = false)]
        public string Items { get; set; }
        /// <summary>
        /// Unlike MasivaCPL.ID, this ID also carries the SQL attribute flags WhereUpdate,
        /// WhereDelete and Actualizable = false.
        /// </summary>
        [GarneRen.General.Entidades.Atributos.SQL.SqlAttribute(WhereUpdate = true, WhereDelete = true, Actualizable = false)]
        [WebUtilsListaAtributo(EsIdentificador = true, MostrarEnLista = false, Filtro = false)]
        public int ID { get; set; }
        [XmlAttribute]
        [MaxLength(16)]
        [WebUtilsListaAtributo(MostrarEnLista = false, Filtro = false)]
        public string ISRG { get; set; }
        /// <summary>
        /// NART has no WebUtils settings, and its MaxLength of 4 is the shortest of the string
        /// limits in this class.
        /// </summary>
        [XmlAttribute]
        [MaxLength(4)]
        public string NART { get; set; }
        /// <summary>
        /// LanviTix_DDTID and the virtual LanviTix_DDT reference are separate auto-properties, so
        /// setting one does not update the other here.
        /// </summary>
        public int LanviTix_DDTID { get; set; }
        public virtual LanviTix_DDT LanviTix_DDT { get; set; }
        [DisplayName("Codigo")]
        [XmlAttribute]
        [WebUtilsListaAtributo(Alineacion = GarneRen.General.Entidades.Enums.WebUtils.WebUtilsAlineacionEnum.CENTRO, MostrarEnLista = true, NombreIdentificador = true)]
        [MaxLength(16)]
        public string CSRG { get; set; }

        public MasivaSRG()
        {
            NrosItems = new List<int>();
        }
    }

    public class ResultadoProcesamientoArchivoDespacho
    {
        public string NombreArchivo { get; set; }
        public List<ErrorResultadoProcesamientoArchivoDespacho> Errores { get; set; }

        /// <summary>
        /// Errores starts empty, so a result that is never given an error still has a list with
        /// zero entries rather than null.
        /// </summary>
        public ResultadoProcesamientoArchivoDespacho()
        {
            Errores = new List<ErrorResultadoProcesamientoArchivoDespacho>();
        }
    }
}

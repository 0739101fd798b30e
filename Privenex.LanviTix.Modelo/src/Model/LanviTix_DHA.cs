/*
 * Defines one dated customs-office entry of a declaration: a 3-character office code, an optional
 * date and a 20-character text, all XML attributes, tied to its header by LanviTix_DDTID.
 */
using System;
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
    /// Customs-office date record, linked to its declaration through LanviTix_DDTID. A
    /// declaration may hold several of these.
    /// </summary>
    public class LanviTix_DHA
    {
        /// <summary>
        /// Key named in SqlAttribute's WhereUpdate and WhereDelete, and marked not Actualizable.
        /// </summary>
        [SqlAttribute(WhereUpdate = true, WhereDelete = true,Actualizable=false)]
        public int ID { get; set; }

        [XmlAttribute]
        [MaxLength(3)]
        public string CDHACODBUR { get; set; }

        /// <summary>
        /// A non-nullable int, so every row must name a header; the navigation beside it is virtual
        /// and carries no SqlAttribute.
        /// </summary>
        public int LanviTix_DDTID { get; set; }
        public virtual LanviTix_DDT LanviTix_DDT { get; set; }

        [XmlAttribute]
        public DateTime? DDHA { get; set; }

        [XmlAttribute]
        [MaxLength(20)]
        public string LDHA { get; set; }
    }
}

/*
 * Defines a child row of a declaration holding a 3-character CDIBJURIS, a nullable double
 * QDIBCOEFIC and a 5-character CDIBVEN. All are written as XML attributes, and the row is tied to
 * its header by LanviTix_DDTID.
 */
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
    public class LanviTix_DIB
    {
        [SqlAttribute(WhereUpdate = true, WhereDelete = true,Actualizable=false)]
        public int ID { get; set; }

        /// <summary>
        /// IDDT repeats the header's declaration number, but the link to the header is
        /// LanviTix_DDTID.
        /// </summary>
        [XmlAttribute]
        [MaxLength(16)]
        public string IDDT { get; set; }

        /// <summary>
        /// A required int, so the header link is never null, whatever the IDDT text holds; the
        /// navigation is virtual.
        /// </summary>
        public int LanviTix_DDTID { get; set; }
        public virtual LanviTix_DDT LanviTix_DDT { get; set; }

        [XmlAttribute]
        [MaxLength(3)]
        public string CDIBJURIS { get; set; }

        /// <summary>
        /// Null when no value was given.
        /// </summary>
        [XmlAttribute]
        public double? QDIBCOEFIC { get; set; }

        [XmlAttribute]
        [MaxLength(5)]
        public string CDIBVEN { get; set; }
    }
}

/*
 * Models one package line of a LanviTix_DDT, with short coded fields limited in length plus
 * numeric counts and weights, each serialized as an XML attribute. It has no behavior; the ID key
 * and the required LanviTix_DDTID link tie each row to its parent.
 */
using System;
using System.Xml.Serialization;
using GarneRen.General.Entidades.Atributos.SQL;

namespace Privenex.LanviTix.Modelo.Model
{
    public class LanviTix_BUL
    {
        [SqlAttribute(WhereUpdate = true, WhereDelete = true, Actualizable = false)]
        public int ID { get; set; }

        [XmlAttribute]
        [System.ComponentModel.DataAnnotations.MaxLength(16)]
        public string IDDT { get; set; }

        /// <summary>
        /// Non-nullable, so each row must refer to a LanviTix_DDT; it sits alongside the separate
        /// IDDT string field.
        /// </summary>
        public int LanviTix_DDTID { get; set; }
        public virtual LanviTix_DDT LanviTix_DDT { get; set; }

        [XmlAttribute]
        [System.ComponentModel.DataAnnotations.MaxLength(3)]
        public string NBULLIG { get; set; }

        [XmlAttribute]
        [System.ComponentModel.DataAnnotations.MaxLength(2)]
        public string CBULNATEMB { get; set; }

        [XmlAttribute]
        [System.ComponentModel.DataAnnotations.MaxLength(1)]
        public string CBULEXT { get; set; }

        [XmlAttribute]
        [System.ComponentModel.DataAnnotations.MaxLength(100)]
        public string LBULNUMCLS { get; set; }

        /// <summary>
        /// QBULDSO is the only count that is not nullable, so a missing value reads as 0 rather
        /// than null.
        /// </summary>
        [XmlAttribute]
        public int QBULDSO { get; set; }

        [XmlAttribute]
        public double? QBULUMMBRT { get; set; }

        [XmlAttribute]
        [System.ComponentModel.DataAnnotations.MaxLength(2)]
        public string CBULUNTMSR { get; set; }

        [XmlAttribute]
        public int? QBULDECLAR { get; set; }

        [XmlAttribute]
        public int? QBULDSP { get; set; }

        [XmlAttribute]
        public int? QBULCANCUM { get; set; }

        [XmlAttribute]
        public double? QBULPESCUM { get; set; }

        [XmlAttribute]
        public DateTime? DBULFECCUM { get; set; }
    }
}

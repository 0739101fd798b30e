/*
 * Maps one record onto XML attributes for XmlSerializer, each attribute named after its property
 * (the surrogates use their partner's name). Most fields are strings and get no parsing. The
 * numeric values are doubles, one field is a plain int, and five optional values are nullable
 * ints, each hidden with XmlIgnore and exposed through a string surrogate that converts with
 * XmlConvert. Several attribute names recur on other records: IDDT on Rensatix_DIB, Rensatix_LPP,
 * Rensatix_IEXTS and Rensatix_SBT; ILIQ on Rensatix_LIT and Rensatix_LQA; and IDVD on
 * Rensatix_DVD.
 */
namespace GarneRen.General.Entidades.Rensatix
{
    /// <summary>
    /// Relies on the implicit public parameterless constructor, which XmlSerializer uses to create
    /// instances; declaring only a constructor with parameters would make deserialization fail.
    /// </summary>
    public class Rensatix_DDT

    {

        [System.Xml.Serialization.XmlAttribute] 
        public string IDDTEXT { get; set; }
        /// <summary>
        /// Like every string attribute here, IDDT reads null when the attribute is absent and is
        /// left out of the output when null, so an unset key disappears from the XML rather than
        /// becoming an empty attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute] 
        public string IDDT { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string ISTA { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string ILIQ { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string IDSO { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string IDAL { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string IRVI { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string ITIT { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string IDVD { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string ICPL { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string IBNF { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTEXE { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTBUR { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTTYPDEC { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string NDDTSEQ { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTLTECLE { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTPRD { get; set; }
        /// <summary>
        /// CDDTAGR, and NDDTIMMIOE further down, carry the same attribute names on Rensatix_IEXTS.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTAGR { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTSTUDEV { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTSTUSGG { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTSTUBUL { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTETA { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTIMPEXP { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTCIRVIS { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTRAMO { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTPFXTIT { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
		public string CDDTCRPZN1 { get; set; }
        /// <summary>
        /// The only non-nullable int attribute here. An absent attribute leaves 0, which can't be
        /// told apart from an explicit 0. A non-integer value such as "A1" makes deserialization
        /// throw, and the value is always written, even when 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute] 
        public int CDDTCRPZN2 { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTCRPZN3 { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTISPAFF { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTBURDST { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTPAIDST { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string IDDTRECTIF { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string NDDTNUMCVT { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTMOT { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string LDDTNOMFOD { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string NDDTIMMIOE { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string LDDTNOMIOE { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTDEVASS { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTDEVFLE { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTDEVFOB { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTMOTREL { get; set; }
        /// <summary>
        /// Holds the real value. XmlIgnore hides it from XmlSerializer, which cannot write a
        /// Nullable&lt;int&gt; as an attribute, so only the string surrogate below reaches the XML
        /// and no duplicate attribute name arises.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int? QDDTREGSUS { get; set; }
        /// <summary>
        /// Surrogate carrying the QDDTREGSUS attribute. Getter: 12 becomes "12" via XmlConvert,
        /// while null becomes null, so the attribute is omitted. Setter: "12" stores 12 and an
        /// empty value stores null; an absent attribute never calls the setter, leaving null;
        /// "12.5" or "x" throws FormatException from XmlConvert.ToInt32. Setting QDDTREGSUS
        /// directly and setting this string both update the same value.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("QDDTREGSUS")]
        public string QDDTREGSUSXml { get { return QDDTREGSUS.HasValue ? System.Xml.XmlConvert.ToString(QDDTREGSUS.Value) : null; } set { QDDTREGSUS = string.IsNullOrEmpty(value) ? (int?)null : System.Xml.XmlConvert.ToInt32(value); } }
        [System.Xml.Serialization.XmlIgnore]
        public int? QDDTPROVEN { get; set; }
        /// <summary>
        /// Same surrogate pattern as QDDTREGSUSXml, bound to QDDTPROVEN.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("QDDTPROVEN")]
        public string QDDTPROVENXml { get { return QDDTPROVEN.HasValue ? System.Xml.XmlConvert.ToString(QDDTPROVEN.Value) : null; } set { QDDTPROVEN = string.IsNullOrEmpty(value) ? (int?)null : System.Xml.XmlConvert.ToInt32(value); } }
        [System.Xml.Serialization.XmlIgnore]
        public int? QDDTPROEMB { get; set; }
        /// <summary>
        /// Same pattern for QDDTPROEMB. An empty attribute value comes back out as an absent
        /// attribute, since null is written by omission.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("QDDTPROEMB")]
        public string QDDTPROEMBXml { get { return QDDTPROEMB.HasValue ? System.Xml.XmlConvert.ToString(QDDTPROEMB.Value) : null; } set { QDDTPROEMB = string.IsNullOrEmpty(value) ? (int?)null : System.Xml.XmlConvert.ToInt32(value); } }
        [System.Xml.Serialization.XmlIgnore]
        public int? QDDTDPL { get; set; }
        /// <summary>
        /// Same pattern for QDDTDPL.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("QDDTDPL")]
        public string QDDTDPLXml { get { return QDDTDPL.HasValue ? System.Xml.XmlConvert.ToString(QDDTDPL.Value) : null; } set { QDDTDPL = string.IsNullOrEmpty(value) ? (int?)null : System.Xml.XmlConvert.ToInt32(value); } }
        /// <summary>
        /// A plain double, unlike the nullable ints around it. An absent attribute reads 0, and the
        /// value is always written, so a 0 appears in the output even if the source XML lacked the
        /// attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute] 
        public double QDDTPDSBRT { get; set; }
        [System.Xml.Serialization.XmlIgnore]
        public int? QDDTBULTOS { get; set; }
        /// <summary>
        /// Same surrogate pattern for QDDTBULTOS, the last of the five nullable int fields.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("QDDTBULTOS")]
        public string QDDTBULTOSXml { get { return QDDTBULTOS.HasValue ? System.Xml.XmlConvert.ToString(QDDTBULTOS.Value) : null; } set { QDDTBULTOS = string.IsNullOrEmpty(value) ? (int?)null : System.Xml.XmlConvert.ToInt32(value); } }
        /// <summary>
        /// This and the next five doubles, through MDDTIMPDEV, are formatted in XmlConvert's
        /// invariant form. So 1234.5 is written "1234.5" whatever the thread culture, and a comma
        /// decimal such as "1234,5" fails on read.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute] 
        public double MDDTASS { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public double MDDTFLE { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public double MDDTFOB { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public double MDDTSEN { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public double MDDTBASIMP { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public double MDDTIMPDEV { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTDSTREM { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTTRANSP { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTMDETRN { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTMRQNUM { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTPAYTRN { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string NDDTIMMTRN { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTBANINT { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTINCOTE { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTDEP { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTCRUSER { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTFACPAG { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTPRECUM { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTCUMPLI { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTECO { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTPAGORE { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTEPL { get; set; }
        /// <summary>
        /// DDDTDJV through DDDTVENEMB are strings, so XmlSerializer checks no format on read or
        /// write; any parsing is left to the code that uses them.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute] 
        public string DDDTDJV { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string DDDTOFICIA { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string DDDTPRESEN { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string DDDTBAE { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string DDDTPAGREM { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string DDDTARVTRN { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string DDDTAVIEMB { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string DDDTANULAT { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string DDDTBLOQUE { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string DDDTCANCEL { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string DDDTRECTIF { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string DDDTCUMPLI { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string DDDTSALIDA { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string DDDTEMBARQ { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string DDDTULTDUP { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string DDDTVENEMB { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTIVA { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTFRAC { get; set; }
        /// <summary>
        /// IEXT is also an attribute name on Rensatix_IEXTS and Rensatix_SBT.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute] 
        public string IEXT { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string LDDTTXT { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTCIRCAR { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTFALSOB { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTFRAAFE { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTREGLA { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string ROTDDT { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTDWB { get; set; }
        /// <summary>
        /// DDDTDWB is a string like the other DDDT fields, so the same no-format-check rule
        /// applies.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute] 
        public string DDDTDWB { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTPAGDWB { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTGEN { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTKITID { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTORG { get; set; }
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTTIN { get; set; }
        /// <summary>
        /// Last attribute. A property added after it must be public with both a getter and a
        /// setter, or XmlSerializer skips it.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute] 
        public string CDDTETAAUX { get; set; }
    }
} 

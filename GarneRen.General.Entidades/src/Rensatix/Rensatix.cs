/*
 * Binds the tables of a Rensatix XML export to objects for XmlSerializer. Data holds the IEXTS
 * table, each table class wraps a list of its row class, and the attributes of each row element
 * fill that row's properties by name. Row properties come in three shapes: strings kept verbatim,
 * plain doubles that default to 0, and nullable numbers carried through a string shadow property
 * that the serializer reads and writes in their place. CampoSubRegimen has no XML mapping and
 * pairs a CampoCaratulaRensatixEnum value with three flags and a name.
 */
namespace GarneRen.General.Entidades.Rensatix
{
    using GarneRen.General.Entidades.Enums;
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Each table wrapper collects repeated row elements straight into its list; the list is left
    /// null when the table has no rows.
    /// </summary>
    public class ART
    {
        /// <summary>
        /// Because XmlElement sits on the list itself, rows are read from repeated row children of
        /// the table element with no wrapping container, and writing emits one row element per item
        /// in list order.
        /// </summary>
        [XmlElement("row")]
        public List<Rensatix_ART> rows { get; set; }
    }

    /// <summary>
    /// Every table uses the same element name row, so which row class gets built depends only on
    /// the table element that encloses it.
    /// </summary>
    public class BUL
    {
        [XmlElement("row")]
        public List<Rensatix_BUL> rows { get; set; }
    }

    public class CampoSubRegimen
    {
        /// <summary>
        /// No XML attributes are set on this class, so if it is serialized each property becomes a
        /// child element named after it, and the enum is written by its member name.
        /// </summary>
        public CampoCaratulaRensatixEnum Campo { get; set; }
        public bool Visible { get; set; }
        public bool Obligatorio { get; set; }
        public bool Modificable { get; set; }
        public string Nombre { get; set; }
    }

    public class CCM
    {
        [XmlElement("row")]
        public List<Rensatix_CCM> rows { get; set; }
    }

    public class CIB
    {
        [XmlElement("row")]
        public List<Rensatix_CIB> rows { get; set; }
    }

    public class CPL
    {
        [XmlElement("row")]
        public List<Rensatix_CPL> rows { get; set; }
    }

    /// <summary>
    /// Root of a Rensatix export; only the IEXTS table is bound here.
    /// </summary>
    public class Data
    {
        /// <summary>
        /// With no XmlElement name given, this binds to a child element called IEXTS; if that
        /// element is missing the property stays null, so reading IEXTS.row needs a null check at
        /// both levels. Other table elements under the root are skipped by the serializer, not
        /// rejected.
        /// </summary>
        public IEXTS IEXTS { get; set; }
    }

    public class DCN
    {
        [XmlElement("row")]
        public List<Rensatix_DCN> rows { get; set; }
    }

    public class DDT
    {
        [XmlElement("row")]
        public List<Rensatix_DDT> rows { get; set; }
    }

    public class DHA
    {
        [XmlElement("row")]
        public List<Rensatix_DHA> rows { get; set; }
    }

    public class DIB
    {
        [XmlElement("row")]
        public List<Rensatix_DIB> rows { get; set; }
    }

    public class DVD
    {
        [XmlElement("row")]
        public List<Rensatix_DVD> rows { get; set; }
    }

    /// <summary>
    /// Unlike the other wrappers, this list property is named row rather than rows.
    /// </summary>
    public class IEXTS
    {
        [XmlElement("row")]
        public List<Rensatix_IEXTS> row { get; set; }
    }

    public class IMP
    {
        [XmlElement("row")]
        public List<Rensatix_IMP> rows { get; set; }
    }

    public class LIT
    {
        [XmlElement("row")]
        public List<Rensatix_LIT> rows { get; set; }
    }

    public class LPP
    {
        [XmlElement("row")]
        public List<Rensatix_LPP> rows { get; set; }
    }

    public class LQA
    {
        [XmlElement("row")]
        public List<Rensatix_LQA> rows { get; set; }
    }

    /// <summary>
    /// One item row of the ART table. Codes and identifiers stay strings so leading zeros are kept;
    /// amounts and quantities are double.
    /// </summary>
    public class Rensatix_ART
    {
        /// <summary>
        /// Without a name argument, XmlAttribute uses the property name as the attribute name, and
        /// matching is case-sensitive, so NART binds only to an attribute spelled exactly NART.
        /// </summary>
        [XmlAttribute]
        public string NART { get; set; }
        [XmlAttribute]
        public string NARTEXT { get; set; }
        [XmlAttribute]
        public string CARTTYP { get; set; }
        [XmlAttribute]
        public string NARTPRDFIN { get; set; }
        [XmlAttribute]
        public string NARTAPU { get; set; }
        [XmlAttribute]
        public string IESPNCE { get; set; }
        [XmlAttribute]
        public string IESPNALGAT { get; set; }
        [XmlAttribute]
        public string LISTA { get; set; }
        /// <summary>
        /// The attribute name IDDT also appears in the BUL, CCM and CIB rows; nothing in these
        /// classes links them.
        /// </summary>
        [XmlAttribute]
        public string IDDT { get; set; }
        [XmlAttribute]
        public string IDDTAPU { get; set; }
        [XmlAttribute]
        public string IARTESPAPU { get; set; }
        [XmlAttribute]
        public string CARTCRTTPF { get; set; }
        [XmlAttribute]
        public string LARTTXT { get; set; }
        [XmlAttribute]
        public string IDVD { get; set; }
        [XmlAttribute]
        public string ICPL { get; set; }
        [XmlAttribute]
        public string IBNF { get; set; }
        [XmlAttribute]
        public string ISRG { get; set; }
        [XmlAttribute]
        public string DARTIMPONI { get; set; }
        [XmlAttribute]
        public string CARTCIRVIS { get; set; }
        [XmlAttribute]
        public string CARTETA { get; set; }
        [XmlAttribute]
        public string CARTSTUDEV { get; set; }
        [XmlAttribute]
        public string CARTSBITEM { get; set; }
        [XmlAttribute]
        public string CARTUSO { get; set; }
        [XmlAttribute]
        public string QARTKGRNET { get; set; }
        [XmlAttribute]
        public string CARTPAYORI { get; set; }
        [XmlAttribute]
        public string CARTPAYPRC { get; set; }
        [XmlAttribute]
        public string CARTUNTDCL { get; set; }
        [XmlAttribute]
        public string QARTUNTDCL { get; set; }
        [XmlAttribute]
        public string CARTUNTEST { get; set; }
        [XmlAttribute]
        public string QARTUNTEST { get; set; }
        [XmlAttribute]
        public string CARTUNDE { get; set; }
        /// <summary>
        /// Non-nullable doubles take 0 when the attribute is absent, so a missing value cannot be
        /// told apart from a real zero.
        /// </summary>
        [XmlAttribute]
        public double QARTDE { get; set; }
        /// <summary>
        /// Plain double attributes are parsed with XmlConvert, which ignores the machine locale:
        /// 1234.5 reads as 1234.5 everywhere, while 1234,5 makes the whole deserialization throw.
        /// An empty attribute also throws here, whereas the nullable fields of BUL turn empty text
        /// into null.
        /// </summary>
        [XmlAttribute]
        public double MARTVALDE { get; set; }
        [XmlAttribute]
        public double QARTUNTAPU { get; set; }
        [XmlAttribute]
        public double QARTUNTDSP { get; set; }
        [XmlAttribute]
        public double MARTMONDSP { get; set; }
        [XmlAttribute]
        public double MARTFOB { get; set; }
        [XmlAttribute]
        public double MARTFOBDOL { get; set; }
        [XmlAttribute]
        public double MARTCANDOL { get; set; }
        [XmlAttribute]
        public double MARTASS { get; set; }
        [XmlAttribute]
        public double MARTFLE { get; set; }
        [XmlAttribute]
        public double MARTAJUDED { get; set; }
        [XmlAttribute]
        public double MARTAJUINC { get; set; }
        /// <summary>
        /// When serializing, each of these doubles is always written, so a value that was absent on
        /// input comes back as an explicit 0 attribute.
        /// </summary>
        [XmlAttribute]
        public double MARTBASIMP { get; set; }
        [XmlAttribute]
        public double MARTBASDIV { get; set; }
        [XmlAttribute]
        public double MARTUNITAR { get; set; }
        [XmlAttribute]
        public double MARTPREOFI { get; set; }
        [XmlAttribute]
        public string CARTUNTOFI { get; set; }
        [XmlAttribute]
        public double MARTCOEFIC { get; set; }
        [XmlAttribute]
        public string CARTPRO { get; set; }
        [XmlAttribute]
        public double MARTINSTMP { get; set; }
        [XmlAttribute]
        public double MARTINSCON { get; set; }
        [XmlAttribute]
        public string IEXT { get; set; }
        [XmlAttribute]
        public string CARTLMAN { get; set; }
        [XmlAttribute]
        public string CARTNORMA { get; set; }
        [XmlAttribute]
        public string CARTVERIF { get; set; }
        [XmlAttribute]
        public string CARTREGLA { get; set; }
        [XmlAttribute]
        public string CARTPAGREG { get; set; }
        [XmlAttribute]
        public string CARTCALDST { get; set; }
        [XmlAttribute]
        public double QARTVALST { get; set; }
        [XmlAttribute]
        public string CARTCODEAN { get; set; }
        [XmlAttribute]
        public string NARTCUPO { get; set; }
        [XmlAttribute]
        public string CARTCUPO { get; set; }
        [XmlAttribute]
        public string CARTOCUPO { get; set; }
        [XmlAttribute]
        public string NARTOCUPO { get; set; }
        [XmlAttribute]
        public string CARTCATAL { get; set; }
        [XmlAttribute]
        public string CARTCRC { get; set; }
    }

    /// <summary>
    /// One package row of the BUL table; counts and weights are nullable, so an absent attribute
    /// stays null instead of becoming zero.
    /// </summary>
    public class Rensatix_BUL
    {
        [XmlAttribute]
        public string IDDT { get; set; }
        /// <summary>
        /// Held as a string, so the exact text of NBULLIG, including any leading zeros, survives a
        /// read and a write unchanged.
        /// </summary>
        [XmlAttribute]
        public string NBULLIG { get; set; }
        [XmlAttribute]
        public string CBULNATEMB { get; set; }
        [XmlAttribute]
        public string CBULEXT { get; set; }
        [XmlAttribute]
        public string LBULNUMCLS { get; set; }
        /// <summary>
        /// XmlSerializer does not map nullable value types as attributes, so each one is carried
        /// through a string attribute of the same name.
        /// </summary>
        [XmlIgnore]
        public int? QBULDSO { get; set; }
        /// <summary>
        /// Reading: an empty attribute sets QBULDSO to null, and a missing one never calls the
        /// setter, so it stays null. Otherwise XmlConvert.ToInt32 parses the text, so 7 gives 7,
        /// while 7.5 or a value above Int32.MaxValue throws and stops the read. Writing: a null
        /// value makes the getter return null, and XmlSerializer then leaves the attribute out.
        /// </summary>
        [XmlAttribute("QBULDSO")]
        public string QBULDSOXml { get { return QBULDSO.HasValue ? XmlConvert.ToString(QBULDSO.Value) : null; } set { QBULDSO = string.IsNullOrEmpty(value) ? (int?)null : XmlConvert.ToInt32(value); } }
        [XmlIgnore]
        public double? QBULUMMBRT { get; set; }
        [XmlAttribute("QBULUMMBRT")]
        public string QBULUMMBRTXml { get { return QBULUMMBRT.HasValue ? XmlConvert.ToString(QBULUMMBRT.Value) : null; } set { QBULUMMBRT = string.IsNullOrEmpty(value) ? (double?)null : XmlConvert.ToDouble(value); } }
        [XmlAttribute]
        public string CBULUNTMSR { get; set; }
        [XmlIgnore]
        public int? QBULDECLAR { get; set; }
        [XmlAttribute("QBULDECLAR")]
        public string QBULDECLARXml { get { return QBULDECLAR.HasValue ? XmlConvert.ToString(QBULDECLAR.Value) : null; } set { QBULDECLAR = string.IsNullOrEmpty(value) ? (int?)null : XmlConvert.ToInt32(value); } }
        [XmlIgnore]
        public int? QBULDSP { get; set; }
        [XmlAttribute("QBULDSP")]
        public string QBULDSPXml { get { return QBULDSP.HasValue ? XmlConvert.ToString(QBULDSP.Value) : null; } set { QBULDSP = string.IsNullOrEmpty(value) ? (int?)null : XmlConvert.ToInt32(value); } }
        [XmlIgnore]
        public int? QBULCANCUM { get; set; }
        /// <summary>
        /// The string property and its typed twin share one stored value: setting QBULCANCUMXml to
        /// 4 makes QBULCANCUM 4, and setting QBULCANCUM to null makes QBULCANCUMXml return null.
        /// </summary>
        [XmlAttribute("QBULCANCUM")]
        public string QBULCANCUMXml { get { return QBULCANCUM.HasValue ? XmlConvert.ToString(QBULCANCUM.Value) : null; } set { QBULCANCUM = string.IsNullOrEmpty(value) ? (int?)null : XmlConvert.ToInt32(value); } }
        [XmlIgnore]
        public double? QBULPESCUM { get; set; }
        [XmlAttribute("QBULPESCUM")]
        public string QBULPESCUMXml { get { return QBULPESCUM.HasValue ? XmlConvert.ToString(QBULPESCUM.Value) : null; } set { QBULPESCUM = string.IsNullOrEmpty(value) ? (double?)null : XmlConvert.ToDouble(value); } }
        /// <summary>
        /// The date is kept as raw text and never parsed here.
        /// </summary>
        [XmlAttribute]
        public string DBULFECCUM { get; set; }
    }

    /// <summary>
    /// Links a row to its declaration through IDDT; here NART is a nullable double, whereas ART
    /// keeps it as a string.
    /// </summary>
    public class Rensatix_CCM
    {
        [XmlAttribute]
        public string IDDT { get; set; }
        [XmlIgnore]
        public double? NART { get; set; }
        /// <summary>
        /// An item number such as 0012 parses to 12 here and is written back as 12, so leading
        /// zeros are lost, and comparing it with the string NART of ART means converting one side
        /// first.
        /// </summary>
        [XmlAttribute("NART")]
        public string NARTXml { get { return NART.HasValue ? XmlConvert.ToString(NART.Value) : null; } set { NART = string.IsNullOrEmpty(value) ? (double?)null : XmlConvert.ToDouble(value); } }
        [XmlAttribute]
        public string CCCM { get; set; }
        [XmlAttribute]
        public string MCCM { get; set; }
        [XmlIgnore]
        public double? DESARROLLO { get; set; }
        /// <summary>
        /// DESARROLLO takes fractional text such as 2.75 because it is a double; empty text reads
        /// as null rather than 0.
        /// </summary>
        [XmlAttribute("DESARROLLO")]
        public string DESARROLLOXml { get { return DESARROLLO.HasValue ? XmlConvert.ToString(DESARROLLO.Value) : null; } set { DESARROLLO = string.IsNullOrEmpty(value) ? (double?)null : XmlConvert.ToDouble(value); } }
        [XmlAttribute]
        public string CCCMNART { get; set; }
    }

    /// <summary>
    /// Gross income tax registration details per declaration.
    /// </summary>
    public class Rensatix_CIB
    {
        /// <summary>
        /// All five CIB fields are strings, so no value in this row can fail to parse during
        /// deserialization.
        /// </summary>
        [XmlAttribute]
        public string IDDT { get; set; }
        [XmlAttribute]
        public string CCIBEXENTO { get; set; }
        [XmlAttribute]
        public string CCIBINSCON { get; set; }
        [XmlAttribute]
        public string CCIBNUMINS { get; set; }
        [XmlAttribute]
        public string CCIBSTUIB { get; set; }
    }

    /// <summary>
    /// Complementary value rows, keyed by ICPL and item number, all as text.
    /// </summary>
    public class Rensatix_CPL
    {
        [XmlAttribute]
        public string ICPL { get; set; }
        /// <summary>
        /// NART is a string here, as in ART, unlike the nullable double used in CCM.
        /// </summary>
        [XmlAttribute]
        public string NART { get; set; }
        [XmlAttribute]
        public string CCPL { get; set; }
        [XmlAttribute]
        public string ICPLDIF { get; set; }
        [XmlAttribute]
        public string MCPL { get; set; }
    }
    /// <summary>
    /// Document rows; several fields are non-nullable doubles, so an absent attribute reads as 0.
    /// </summary>
    public class Rensatix_DCN
    {
        [XmlAttribute]
        public string IDCN { get; set; }

        /// <summary>
        /// A whole number such as 3 is stored as 3.0 and written back as 3, because XmlConvert
        /// prints doubles without a trailing fraction when there is none.
        /// </summary>
        [XmlAttribute]
        public double NDCNART { get; set; }
        [XmlAttribute]
        public string IDCNAPU { get; set; }
        [XmlAttribute]
        public double NDCNARTAPU { get; set; }
        [XmlAttribute]
        public double NDCNSBTAPU { get; set; }
        [XmlAttribute]
        public string IDCNESPNCE { get; set; }
        [XmlAttribute]
        public string CDCNBUR { get; set; }
        [XmlAttribute]
        public double QDCNAPU { get; set; }
        [XmlAttribute]
        public string CDCNETA { get; set; }
        /// <summary>
        /// DDCNETA stays raw text, so its format is not checked when a row is read.
        /// </summary>
        [XmlAttribute]
        public string DDCNETA { get; set; }
        [XmlAttribute]
        public string CDCNNCM { get; set; }
        [XmlAttribute]
        public string CDCNEXPEDT { get; set; }
        [XmlAttribute]
        public string CDCNEXPAPU { get; set; }
        [XmlAttribute]
        public double NDCNORDEN { get; set; }
        [XmlAttribute]
        public string CDCNRESOL { get; set; }
        [XmlAttribute]
        public double QETI { get; set; }
        [XmlAttribute]
        public double QIIM { get; set; }
        [XmlAttribute]
        public string CDCNPOST { get; set; }
        [XmlAttribute]
        public string IDCNCTC { get; set; }
        /// <summary>
        /// This is the only nullable field in the row, so an absent version stays null.
        /// </summary>
        [XmlIgnore]
        public int? NDCNVER { get; set; }
        /// <summary>
        /// Same shadow pattern as the BUL counts: 2 gives version 2, empty text gives null, and a
        /// null version is left out when writing.
        /// </summary>
        [XmlAttribute("NDCNVER")]
        public string NDCNVERXml { get { return NDCNVER.HasValue ? XmlConvert.ToString(NDCNVER.Value) : null; } set { NDCNVER = string.IsNullOrEmpty(value) ? (int?)null : XmlConvert.ToInt32(value); } }
        [XmlAttribute]
        public string CDCNIREV { get; set; }
        /// <summary>
        /// QDCNRESG and QDCNCONF are plain doubles, so they default to 0 when absent and throw on
        /// empty text, like the other non-nullable fields of this row.
        /// </summary>
        [XmlAttribute]
        public double QDCNRESG { get; set; }
        [XmlAttribute]
        public double QDCNCONF { get; set; }
    }
}

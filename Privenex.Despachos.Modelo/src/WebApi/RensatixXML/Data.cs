using System.Xml.Serialization;

namespace Privenex.Despachos.Modelo.WebApi.RensatixXML
{
    /// <summary>
    /// Root container of the Rensatix export. Each property maps to a child element with the same
    /// name. Sections are null when absent from the input, because nothing here creates them.
    /// </summary>
    public class Data
    {
        /// <summary>
        /// Renaming any property here changes the element name XmlSerializer expects.
        /// </summary>
        public IEXTS IEXTS { get; set; }

        public ART ART { get; set; }

        public BUL BUL { get; set; }

        public DDT DDT { get; set; }

        public CPL CPL { get; set; }

        public DCN DCN { get; set; }

        public DHA DHA { get; set; }

        public DVD DVD { get; set; }

        public IMP IMP { get; set; }

        public LIT LIT { get; set; }

        public LQA LQA { get; set; }

        public SBT SBT { get; set; }

        public SRG SRG { get; set; }

        public CCM CCM { get; set; }

        public CIB CIB { get; set; }

        public DIB DIB { get; set; }

        public LPP LPP { get; set; }
    }
}

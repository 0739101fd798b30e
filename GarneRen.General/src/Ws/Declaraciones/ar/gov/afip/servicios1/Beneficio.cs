namespace GarneRen.General.Ws.Declaraciones.ar.gov.afip.servicios1
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "ar.gov.afip.dia.serviciosweb.WutiGOPDeclaraciones")]
    public partial class Beneficio
    {
        private string codConcepField;

        private double montoBenefField;

        private string autPagoField;

        /// <remarks/>
        public string CodConcep
        {
            get
            {
                return this.codConcepField;
            }
            set
            {
                this.codConcepField = value;
            }
        }

        /// <remarks/>
        public double MontoBenef
        {
            get
            {
                return this.montoBenefField;
            }
            set
            {
                this.montoBenefField = value;
            }
        }

        /// <remarks/>
        public string AutPago
        {
            get
            {
                return this.autPagoField;
            }
            set
            {
                this.autPagoField = value;
            }
        }
    }
}

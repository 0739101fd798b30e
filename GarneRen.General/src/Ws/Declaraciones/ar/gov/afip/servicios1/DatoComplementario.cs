namespace GarneRen.General.Ws.Declaraciones.ar.gov.afip.servicios1
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "ar.gov.afip.dia.serviciosweb.WutiGOPDeclaraciones")]
    public partial class DatoComplementario
    {

        private string codDatoField;

        private string sufValDatoCompField;

        private string valorField;

        /// <remarks/>
        public string CodDato
        {
            get
            {
                return this.codDatoField;
            }
            set
            {
                this.codDatoField = value;
            }
        }

        /// <remarks/>
        public string SufValDatoComp
        {
            get
            {
                return this.sufValDatoCompField;
            }
            set
            {
                this.sufValDatoCompField = value;
            }
        }

        /// <remarks/>
        public string Valor
        {
            get
            {
                return this.valorField;
            }
            set
            {
                this.valorField = value;
            }
        }
    }
}

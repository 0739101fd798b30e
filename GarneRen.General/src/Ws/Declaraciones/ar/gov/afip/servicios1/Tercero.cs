namespace GarneRen.General.Ws.Declaraciones.ar.gov.afip.servicios1
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "ar.gov.afip.dia.serviciosweb.WutiGOPDeclaraciones")]
    public partial class Tercero
    {

        private string codTipDocField;

        private string nroDocField;

        private string nombreField;

        private string domicilioField;

        /// <remarks/>
        public string CodTipDoc
        {
            get
            {
                return this.codTipDocField;
            }
            set
            {
                this.codTipDocField = value;
            }
        }

        /// <remarks/>
        public string NroDoc
        {
            get
            {
                return this.nroDocField;
            }
            set
            {
                this.nroDocField = value;
            }
        }

        /// <remarks/>
        public string Nombre
        {
            get
            {
                return this.nombreField;
            }
            set
            {
                this.nombreField = value;
            }
        }

        /// <remarks/>
        public string Domicilio
        {
            get
            {
                return this.domicilioField;
            }
            set
            {
                this.domicilioField = value;
            }
        }
    }
}

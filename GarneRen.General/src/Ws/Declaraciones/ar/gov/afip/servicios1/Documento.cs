namespace GarneRen.General.Ws.Declaraciones.ar.gov.afip.servicios1
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "ar.gov.afip.dia.serviciosweb.WutiGOPDeclaraciones")]
    public partial class Documento
    {

        private string codDocField;

        private string presDocPresentaField;

        private string refDocField;

        /// <remarks/>
        public string CodDoc
        {
            get
            {
                return this.codDocField;
            }
            set
            {
                this.codDocField = value;
            }
        }

        /// <remarks/>
        public string PresDocPresenta
        {
            get
            {
                return this.presDocPresentaField;
            }
            set
            {
                this.presDocPresentaField = value;
            }
        }

        /// <remarks/>
        public string RefDoc
        {
            get
            {
                return this.refDocField;
            }
            set
            {
                this.refDocField = value;
            }
        }
    }
}

namespace GarneRen.General.Ws.Declaraciones.ar.gov.afip.servicios1
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "ar.gov.afip.dia.serviciosweb.WutiGOPDeclaraciones")]
    public partial class RtaListaGOPItemsDeta
    {

        private Recibo reciboField;

        private Items itemsField;

        /// <remarks/>
        public Recibo Recibo
        {
            get
            {
                return this.reciboField;
            }
            set
            {
                this.reciboField = value;
            }
        }

        /// <remarks/>
        public Items Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
    }
}

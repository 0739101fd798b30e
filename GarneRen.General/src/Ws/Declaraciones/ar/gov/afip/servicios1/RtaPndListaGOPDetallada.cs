namespace GarneRen.General.Ws.Declaraciones.ar.gov.afip.servicios1
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "ar.gov.afip.dia.serviciosweb.WutiGOPDeclaraciones")]
    public partial class RtaPndListaGOPDetallada
    {

        private Recibo reciboField;

        private Pendiente[] pendientesField;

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
        public Pendiente[] Pendientes
        {
            get
            {
                return this.pendientesField;
            }
            set
            {
                this.pendientesField = value;
            }
        }
    }
}

namespace GarneRen.General.Ws.Declaraciones.ar.gov.afip.servicios1
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "ar.gov.afip.dia.serviciosweb.WutiGOPDeclaraciones")]
    public partial class ReqListaBloqueos : ReqBurLot
    {

        private string idDeclaField;

        /// <remarks/>
        public string IdDecla
        {
            get
            {
                return this.idDeclaField;
            }
            set
            {
                this.idDeclaField = value;
            }
        }
    }
}

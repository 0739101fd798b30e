namespace GarneRen.General.Ws.Declaraciones.ar.gov.afip.servicios1
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "ar.gov.afip.dia.serviciosweb.WutiGOPDeclaraciones")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReqListaBloqueos))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReqListaGOPEstados))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReqPndListaGOPEstados))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReqListaGOPItemsCancelados))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReqListaGOPCancelaA))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReqListaGOPLiquiDeta))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReqListaGOPItemsDeta))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReqListaGOPCaratDeta))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReqPndListaGOPDetallada))]
    public partial class ReqBurLot
    {

        private string aduanaField;

        private string lugarOperativoField;

        /// <remarks/>
        public string Aduana
        {
            get
            {
                return this.aduanaField;
            }
            set
            {
                this.aduanaField = value;
            }
        }

        /// <remarks/>
        public string LugarOperativo
        {
            get
            {
                return this.lugarOperativoField;
            }
            set
            {
                this.lugarOperativoField = value;
            }
        }
    }
}

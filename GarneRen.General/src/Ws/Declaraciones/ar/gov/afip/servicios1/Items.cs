namespace GarneRen.General.Ws.Declaraciones.ar.gov.afip.servicios1
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "ar.gov.afip.dia.serviciosweb.WutiGOPDeclaraciones")]
    public partial class Items
    {
        private string idDeclaField;

        private int nroLoteField;

        private string indUltLoteField;

        private Item[] items1Field;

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

        /// <remarks/>
        public int NroLote
        {
            get
            {
                return this.nroLoteField;
            }
            set
            {
                this.nroLoteField = value;
            }
        }

        /// <remarks/>
        public string IndUltLote
        {
            get
            {
                return this.indUltLoteField;
            }
            set
            {
                this.indUltLoteField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute("Items")]
        public Item[] Items1
        {
            get
            {
                return this.items1Field;
            }
            set
            {
                this.items1Field = value;
            }
        }
    }
}

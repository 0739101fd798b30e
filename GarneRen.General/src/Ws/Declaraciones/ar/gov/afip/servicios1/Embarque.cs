namespace GarneRen.General.Ws.Declaraciones.ar.gov.afip.servicios1
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "ar.gov.afip.dia.serviciosweb.WutiGOPDeclaraciones")]
    public partial class Embarque
    {

        private string idDocTranspField;

        private string idVehiculoField;

        private string fechEmbField;

        /// <remarks/>
        public string IdDocTransp
        {
            get
            {
                return this.idDocTranspField;
            }
            set
            {
                this.idDocTranspField = value;
            }
        }

        /// <remarks/>
        public string IdVehiculo
        {
            get
            {
                return this.idVehiculoField;
            }
            set
            {
                this.idVehiculoField = value;
            }
        }

        /// <remarks/>
        public string FechEmb
        {
            get
            {
                return this.fechEmbField;
            }
            set
            {
                this.fechEmbField = value;
            }
        }
    }
}

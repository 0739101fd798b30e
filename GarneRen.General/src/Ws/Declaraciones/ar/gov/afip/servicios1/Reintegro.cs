namespace GarneRen.General.Ws.Declaraciones.ar.gov.afip.servicios1
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "ar.gov.afip.dia.serviciosweb.WutiGOPDeclaraciones")]
    public partial class Reintegro
    {

        private string idDevoField;

        private int nroCompDevoField;

        private string codTipCompDevoField;

        private string codClasDevoField;

        private string codMotDevoField;

        private System.DateTime fechCreaField;

        private System.DateTime fechEstadoField;

        private string codDivisaField;

        private double impDevoField;

        /// <remarks/>
        public string IdDevo
        {
            get
            {
                return this.idDevoField;
            }
            set
            {
                this.idDevoField = value;
            }
        }

        /// <remarks/>
        public int NroCompDevo
        {
            get
            {
                return this.nroCompDevoField;
            }
            set
            {
                this.nroCompDevoField = value;
            }
        }

        /// <remarks/>
        public string CodTipCompDevo
        {
            get
            {
                return this.codTipCompDevoField;
            }
            set
            {
                this.codTipCompDevoField = value;
            }
        }

        /// <remarks/>
        public string CodClasDevo
        {
            get
            {
                return this.codClasDevoField;
            }
            set
            {
                this.codClasDevoField = value;
            }
        }

        /// <remarks/>
        public string CodMotDevo
        {
            get
            {
                return this.codMotDevoField;
            }
            set
            {
                this.codMotDevoField = value;
            }
        }

        /// <remarks/>
        public System.DateTime FechCrea
        {
            get
            {
                return this.fechCreaField;
            }
            set
            {
                this.fechCreaField = value;
            }
        }

        /// <remarks/>
        public System.DateTime FechEstado
        {
            get
            {
                return this.fechEstadoField;
            }
            set
            {
                this.fechEstadoField = value;
            }
        }

        /// <remarks/>
        public string CodDivisa
        {
            get
            {
                return this.codDivisaField;
            }
            set
            {
                this.codDivisaField = value;
            }
        }

        /// <remarks/>
        public double ImpDevo
        {
            get
            {
                return this.impDevoField;
            }
            set
            {
                this.impDevoField = value;
            }
        }
    }
}

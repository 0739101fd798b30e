namespace GarneRen.General.Ws.Declaraciones.ar.gov.afip.servicios1
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "ar.gov.afip.dia.serviciosweb.WutiGOPDeclaraciones")]
    public partial class Bulto
    {

        private int nroLineaField;

        private string codEmbalajeField;

        private string codTipEmbalajeField;

        private string nroBultosField;

        private int cantDeclaField;

        private int cantCumpField;

        private int cantDispoField;

        private double pesoPrecumField;

        private double pesoCumpField;

        private string codUniMedidaField;

        /// <remarks/>
        public int NroLinea
        {
            get
            {
                return this.nroLineaField;
            }
            set
            {
                this.nroLineaField = value;
            }
        }

        /// <remarks/>
        public string CodEmbalaje
        {
            get
            {
                return this.codEmbalajeField;
            }
            set
            {
                this.codEmbalajeField = value;
            }
        }

        /// <remarks/>
        public string CodTipEmbalaje
        {
            get
            {
                return this.codTipEmbalajeField;
            }
            set
            {
                this.codTipEmbalajeField = value;
            }
        }

        /// <remarks/>
        public string NroBultos
        {
            get
            {
                return this.nroBultosField;
            }
            set
            {
                this.nroBultosField = value;
            }
        }

        /// <remarks/>
        public int CantDecla
        {
            get
            {
                return this.cantDeclaField;
            }
            set
            {
                this.cantDeclaField = value;
            }
        }

        /// <remarks/>
        public int CantCump
        {
            get
            {
                return this.cantCumpField;
            }
            set
            {
                this.cantCumpField = value;
            }
        }

        /// <remarks/>
        public int CantDispo
        {
            get
            {
                return this.cantDispoField;
            }
            set
            {
                this.cantDispoField = value;
            }
        }

        /// <remarks/>
        public double PesoPrecum
        {
            get
            {
                return this.pesoPrecumField;
            }
            set
            {
                this.pesoPrecumField = value;
            }
        }

        /// <remarks/>
        public double PesoCump
        {
            get
            {
                return this.pesoCumpField;
            }
            set
            {
                this.pesoCumpField = value;
            }
        }

        /// <remarks/>
        public string CodUniMedida
        {
            get
            {
                return this.codUniMedidaField;
            }
            set
            {
                this.codUniMedidaField = value;
            }
        }
    }
}

namespace GarneRen.General.Ws.Declaraciones.ar.gov.afip.servicios1
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "ar.gov.afip.dia.serviciosweb.WutiGOPDeclaraciones")]
    public partial class Declaracion
    {

        private string idDeclaField;

        private string codAduRegField;

        private string codTipDeclaField;

        private string codImpoExpoField;

        private string nomImpoExpoField;

        private string cuitImpoExpoField;

        private string cuitDespField;

        private string cuitTranspField;

        private string nomProvDestField;

        private string codViaMedTranspField;

        private string idDecSumariaField;

        private string idDepoAlmacField;

        private string codAduOrigDestField;

        private string codPaisOrigDestField;

        private string codDivisaSegField;

        private string codDivisaFleField;

        private string codDivisaFobField;

        private string facilidadPagoField;

        private System.DateTime fechCierreVtaField;

        private System.DateTime fechOficField;

        private System.DateTime fechCumpField;

        private string motAnulacField;

        private string codCondVtaField;

        private double montoFobTotDolField;

        private double montoFobField;

        private double montoSegField;

        private double montoFleteField;

        private string codCondInsIvaField;

        private string motDestSuspField;

        private int cantDiasAutDestSuspField;

        private int cantDiasProrrDestSuspField;

        private System.DateTime fechVencDestSuspField;

        private int cantBultosField;

        private double pesoBrutoBultosField;

        private string codDepositoField;

        private string matMedTranspField;

        private string codPaisMedTranspField;

        private string codPuertoCompAereaField;

        private string nroGuiaField;

        private System.DateTime fechLlegMedTranspField;

        private string codEstDeclaField;

        private double montoBaseImponibleField;

        private string indFaltaSobField;

        private string indAfecTranField;

        private string codTipProcField;

        private double cotizDivisaField;

        private string idPreDespachoField;

        private Embarque[] embarquesField;

        private Bulto[] marcasYNumerosField;

        private Documento[] documentosField;

        private DatoComplementario[] datosComplementariosField;

        private Tercero[] tercerosField;

        private Beneficio[] beneficiosField;

        private Reintegro[] reintegrosField;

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
        public string CodAduReg
        {
            get
            {
                return this.codAduRegField;
            }
            set
            {
                this.codAduRegField = value;
            }
        }

        /// <remarks/>
        public string CodTipDecla
        {
            get
            {
                return this.codTipDeclaField;
            }
            set
            {
                this.codTipDeclaField = value;
            }
        }

        /// <remarks/>
        public string CodImpoExpo
        {
            get
            {
                return this.codImpoExpoField;
            }
            set
            {
                this.codImpoExpoField = value;
            }
        }

        /// <remarks/>
        public string NomImpoExpo
        {
            get
            {
                return this.nomImpoExpoField;
            }
            set
            {
                this.nomImpoExpoField = value;
            }
        }

        /// <remarks/>
        public string CuitImpoExpo
        {
            get
            {
                return this.cuitImpoExpoField;
            }
            set
            {
                this.cuitImpoExpoField = value;
            }
        }

        /// <remarks/>
        public string CuitDesp
        {
            get
            {
                return this.cuitDespField;
            }
            set
            {
                this.cuitDespField = value;
            }
        }

        /// <remarks/>
        public string CuitTransp
        {
            get
            {
                return this.cuitTranspField;
            }
            set
            {
                this.cuitTranspField = value;
            }
        }

        /// <remarks/>
        public string NomProvDest
        {
            get
            {
                return this.nomProvDestField;
            }
            set
            {
                this.nomProvDestField = value;
            }
        }

        /// <remarks/>
        public string CodViaMedTransp
        {
            get
            {
                return this.codViaMedTranspField;
            }
            set
            {
                this.codViaMedTranspField = value;
            }
        }

        /// <remarks/>
        public string IdDecSumaria
        {
            get
            {
                return this.idDecSumariaField;
            }
            set
            {
                this.idDecSumariaField = value;
            }
        }

        /// <remarks/>
        public string IdDepoAlmac
        {
            get
            {
                return this.idDepoAlmacField;
            }
            set
            {
                this.idDepoAlmacField = value;
            }
        }

        /// <remarks/>
        public string CodAduOrigDest
        {
            get
            {
                return this.codAduOrigDestField;
            }
            set
            {
                this.codAduOrigDestField = value;
            }
        }

        /// <remarks/>
        public string CodPaisOrigDest
        {
            get
            {
                return this.codPaisOrigDestField;
            }
            set
            {
                this.codPaisOrigDestField = value;
            }
        }

        /// <remarks/>
        public string CodDivisaSeg
        {
            get
            {
                return this.codDivisaSegField;
            }
            set
            {
                this.codDivisaSegField = value;
            }
        }

        /// <remarks/>
        public string CodDivisaFle
        {
            get
            {
                return this.codDivisaFleField;
            }
            set
            {
                this.codDivisaFleField = value;
            }
        }

        /// <remarks/>
        public string CodDivisaFob
        {
            get
            {
                return this.codDivisaFobField;
            }
            set
            {
                this.codDivisaFobField = value;
            }
        }

        /// <remarks/>
        public string FacilidadPago
        {
            get
            {
                return this.facilidadPagoField;
            }
            set
            {
                this.facilidadPagoField = value;
            }
        }

        /// <remarks/>
        public System.DateTime FechCierreVta
        {
            get
            {
                return this.fechCierreVtaField;
            }
            set
            {
                this.fechCierreVtaField = value;
            }
        }

        /// <remarks/>
        public System.DateTime FechOfic
        {
            get
            {
                return this.fechOficField;
            }
            set
            {
                this.fechOficField = value;
            }
        }

        /// <remarks/>
        public System.DateTime FechCump
        {
            get
            {
                return this.fechCumpField;
            }
            set
            {
                this.fechCumpField = value;
            }
        }

        /// <remarks/>
        public string MotAnulac
        {
            get
            {
                return this.motAnulacField;
            }
            set
            {
                this.motAnulacField = value;
            }
        }

        /// <remarks/>
        public string CodCondVta
        {
            get
            {
                return this.codCondVtaField;
            }
            set
            {
                this.codCondVtaField = value;
            }
        }

        /// <remarks/>
        public double MontoFobTotDol
        {
            get
            {
                return this.montoFobTotDolField;
            }
            set
            {
                this.montoFobTotDolField = value;
            }
        }

        /// <remarks/>
        public double MontoFob
        {
            get
            {
                return this.montoFobField;
            }
            set
            {
                this.montoFobField = value;
            }
        }

        /// <remarks/>
        public double MontoSeg
        {
            get
            {
                return this.montoSegField;
            }
            set
            {
                this.montoSegField = value;
            }
        }

        /// <remarks/>
        public double MontoFlete
        {
            get
            {
                return this.montoFleteField;
            }
            set
            {
                this.montoFleteField = value;
            }
        }

        /// <remarks/>
        public string CodCondInsIva
        {
            get
            {
                return this.codCondInsIvaField;
            }
            set
            {
                this.codCondInsIvaField = value;
            }
        }

        /// <remarks/>
        public string MotDestSusp
        {
            get
            {
                return this.motDestSuspField;
            }
            set
            {
                this.motDestSuspField = value;
            }
        }

        /// <remarks/>
        public int CantDiasAutDestSusp
        {
            get
            {
                return this.cantDiasAutDestSuspField;
            }
            set
            {
                this.cantDiasAutDestSuspField = value;
            }
        }

        /// <remarks/>
        public int CantDiasProrrDestSusp
        {
            get
            {
                return this.cantDiasProrrDestSuspField;
            }
            set
            {
                this.cantDiasProrrDestSuspField = value;
            }
        }

        /// <remarks/>
        public System.DateTime FechVencDestSusp
        {
            get
            {
                return this.fechVencDestSuspField;
            }
            set
            {
                this.fechVencDestSuspField = value;
            }
        }

        /// <remarks/>
        public int CantBultos
        {
            get
            {
                return this.cantBultosField;
            }
            set
            {
                this.cantBultosField = value;
            }
        }

        /// <remarks/>
        public double PesoBrutoBultos
        {
            get
            {
                return this.pesoBrutoBultosField;
            }
            set
            {
                this.pesoBrutoBultosField = value;
            }
        }

        /// <remarks/>
        public string CodDeposito
        {
            get
            {
                return this.codDepositoField;
            }
            set
            {
                this.codDepositoField = value;
            }
        }

        /// <remarks/>
        public string MatMedTransp
        {
            get
            {
                return this.matMedTranspField;
            }
            set
            {
                this.matMedTranspField = value;
            }
        }

        /// <remarks/>
        public string CodPaisMedTransp
        {
            get
            {
                return this.codPaisMedTranspField;
            }
            set
            {
                this.codPaisMedTranspField = value;
            }
        }

        /// <remarks/>
        public string CodPuertoCompAerea
        {
            get
            {
                return this.codPuertoCompAereaField;
            }
            set
            {
                this.codPuertoCompAereaField = value;
            }
        }

        /// <remarks/>
        public string NroGuia
        {
            get
            {
                return this.nroGuiaField;
            }
            set
            {
                this.nroGuiaField = value;
            }
        }

        /// <remarks/>
        public System.DateTime FechLlegMedTransp
        {
            get
            {
                return this.fechLlegMedTranspField;
            }
            set
            {
                this.fechLlegMedTranspField = value;
            }
        }

        /// <remarks/>
        public string CodEstDecla
        {
            get
            {
                return this.codEstDeclaField;
            }
            set
            {
                this.codEstDeclaField = value;
            }
        }

        /// <remarks/>
        public double MontoBaseImponible
        {
            get
            {
                return this.montoBaseImponibleField;
            }
            set
            {
                this.montoBaseImponibleField = value;
            }
        }

        /// <remarks/>
        public string IndFaltaSob
        {
            get
            {
                return this.indFaltaSobField;
            }
            set
            {
                this.indFaltaSobField = value;
            }
        }

        /// <remarks/>
        public string IndAfecTran
        {
            get
            {
                return this.indAfecTranField;
            }
            set
            {
                this.indAfecTranField = value;
            }
        }

        /// <remarks/>
        public string CodTipProc
        {
            get
            {
                return this.codTipProcField;
            }
            set
            {
                this.codTipProcField = value;
            }
        }

        /// <remarks/>
        public double CotizDivisa
        {
            get
            {
                return this.cotizDivisaField;
            }
            set
            {
                this.cotizDivisaField = value;
            }
        }

        /// <remarks/>
        public string IdPreDespacho
        {
            get
            {
                return this.idPreDespachoField;
            }
            set
            {
                this.idPreDespachoField = value;
            }
        }

        /// <remarks/>
        public Embarque[] Embarques
        {
            get
            {
                return this.embarquesField;
            }
            set
            {
                this.embarquesField = value;
            }
        }

        /// <remarks/>
        public Bulto[] MarcasYNumeros
        {
            get
            {
                return this.marcasYNumerosField;
            }
            set
            {
                this.marcasYNumerosField = value;
            }
        }

        /// <remarks/>
        public Documento[] Documentos
        {
            get
            {
                return this.documentosField;
            }
            set
            {
                this.documentosField = value;
            }
        }

        /// <remarks/>
        public DatoComplementario[] DatosComplementarios
        {
            get
            {
                return this.datosComplementariosField;
            }
            set
            {
                this.datosComplementariosField = value;
            }
        }

        /// <remarks/>
        public Tercero[] Terceros
        {
            get
            {
                return this.tercerosField;
            }
            set
            {
                this.tercerosField = value;
            }
        }

        /// <remarks/>
        public Beneficio[] Beneficios
        {
            get
            {
                return this.beneficiosField;
            }
            set
            {
                this.beneficiosField = value;
            }
        }

        /// <remarks/>
        public Reintegro[] Reintegros
        {
            get
            {
                return this.reintegrosField;
            }
            set
            {
                this.reintegrosField = value;
            }
        }
    }
}

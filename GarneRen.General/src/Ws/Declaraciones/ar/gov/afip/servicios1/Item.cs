namespace GarneRen.General.Ws.Declaraciones.ar.gov.afip.servicios1
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "ar.gov.afip.dia.serviciosweb.WutiGOPDeclaraciones")]
    public partial class Item
    {
        private int nroItemField;

        private string posArancelariaField;

        private string codUniDeclaField;

        private double cantUniDeclaField;

        private double montoFobDivisaField;

        private double montoFobDolField;

        private double precioUnitarioField;

        private double pesoNetoKilosField;

        private string codPaisOrigDestField;

        private string codPaisProcField;

        private string codEstMercadField;

        private string posArancGattNaladisaField;

        private string acuerdoField;

        private double montoFleteDivisaField;

        private double montoSeguroDivisaField;

        private double montoAjusteIncluirDolField;

        private double montoAjusteDeducirDolField;

        private string codUniEstadField;

        private double montoBaseImpDolField;

        private double cantUniDerechoEspecifField;

        private double cantEstadisticaField;

        private string codUniDerechoEspecifField;

        private double insumosImpTempField;

        private double insumosImpAConsumoField;

        private double coefExpoField;

        private string indCalidadDistStandField;

        private string indPagoRegaliasField;

        private string codTipItemField;

        private string codProductoField;

        private int nroItemCancelField;

        private string declaCancelField;

        private string posArancCancelField;

        private System.DateTime fechMomImpField;

        private double cantCancelField;

        private double baseImponibleDivisaField;

        private double precioOficialDolField;

        private string codUniPrecioOficialField;

        private double montoDispoACancelarField;

        private DocumentoItem[] documentosItemField;

        private DatoComplementarioItem[] datosComplementariosItemField;

        private BeneficioItem[] beneficiosItemField;

        private LiquidacionItem[] liquidacionesItemField;

        private VentajaItem[] ventajasItemField;

        private Subitem[] subItemsField;

        /// <remarks/>
        public int NroItem
        {
            get
            {
                return this.nroItemField;
            }
            set
            {
                this.nroItemField = value;
            }
        }

        /// <remarks/>
        public string PosArancelaria
        {
            get
            {
                return this.posArancelariaField;
            }
            set
            {
                this.posArancelariaField = value;
            }
        }

        /// <remarks/>
        public string CodUniDecla
        {
            get
            {
                return this.codUniDeclaField;
            }
            set
            {
                this.codUniDeclaField = value;
            }
        }

        /// <remarks/>
        public double CantUniDecla
        {
            get
            {
                return this.cantUniDeclaField;
            }
            set
            {
                this.cantUniDeclaField = value;
            }
        }

        /// <remarks/>
        public double MontoFobDivisa
        {
            get
            {
                return this.montoFobDivisaField;
            }
            set
            {
                this.montoFobDivisaField = value;
            }
        }

        /// <remarks/>
        public double MontoFobDol
        {
            get
            {
                return this.montoFobDolField;
            }
            set
            {
                this.montoFobDolField = value;
            }
        }

        /// <remarks/>
        public double PrecioUnitario
        {
            get
            {
                return this.precioUnitarioField;
            }
            set
            {
                this.precioUnitarioField = value;
            }
        }

        /// <remarks/>
        public double PesoNetoKilos
        {
            get
            {
                return this.pesoNetoKilosField;
            }
            set
            {
                this.pesoNetoKilosField = value;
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
        public string CodPaisProc
        {
            get
            {
                return this.codPaisProcField;
            }
            set
            {
                this.codPaisProcField = value;
            }
        }

        /// <remarks/>
        public string CodEstMercad
        {
            get
            {
                return this.codEstMercadField;
            }
            set
            {
                this.codEstMercadField = value;
            }
        }

        /// <remarks/>
        public string PosArancGattNaladisa
        {
            get
            {
                return this.posArancGattNaladisaField;
            }
            set
            {
                this.posArancGattNaladisaField = value;
            }
        }

        /// <remarks/>
        public string Acuerdo
        {
            get
            {
                return this.acuerdoField;
            }
            set
            {
                this.acuerdoField = value;
            }
        }

        /// <remarks/>
        public double MontoFleteDivisa
        {
            get
            {
                return this.montoFleteDivisaField;
            }
            set
            {
                this.montoFleteDivisaField = value;
            }
        }

        /// <remarks/>
        public double MontoSeguroDivisa
        {
            get
            {
                return this.montoSeguroDivisaField;
            }
            set
            {
                this.montoSeguroDivisaField = value;
            }
        }

        /// <remarks/>
        public double MontoAjusteIncluirDol
        {
            get
            {
                return this.montoAjusteIncluirDolField;
            }
            set
            {
                this.montoAjusteIncluirDolField = value;
            }
        }

        /// <remarks/>
        public double MontoAjusteDeducirDol
        {
            get
            {
                return this.montoAjusteDeducirDolField;
            }
            set
            {
                this.montoAjusteDeducirDolField = value;
            }
        }

        /// <remarks/>
        public string CodUniEstad
        {
            get
            {
                return this.codUniEstadField;
            }
            set
            {
                this.codUniEstadField = value;
            }
        }

        /// <remarks/>
        public double MontoBaseImpDol
        {
            get
            {
                return this.montoBaseImpDolField;
            }
            set
            {
                this.montoBaseImpDolField = value;
            }
        }

        /// <remarks/>
        public double CantUniDerechoEspecif
        {
            get
            {
                return this.cantUniDerechoEspecifField;
            }
            set
            {
                this.cantUniDerechoEspecifField = value;
            }
        }

        /// <remarks/>
        public double CantEstadistica
        {
            get
            {
                return this.cantEstadisticaField;
            }
            set
            {
                this.cantEstadisticaField = value;
            }
        }

        /// <remarks/>
        public string CodUniDerechoEspecif
        {
            get
            {
                return this.codUniDerechoEspecifField;
            }
            set
            {
                this.codUniDerechoEspecifField = value;
            }
        }

        /// <remarks/>
        public double InsumosImpTemp
        {
            get
            {
                return this.insumosImpTempField;
            }
            set
            {
                this.insumosImpTempField = value;
            }
        }

        /// <remarks/>
        public double InsumosImpAConsumo
        {
            get
            {
                return this.insumosImpAConsumoField;
            }
            set
            {
                this.insumosImpAConsumoField = value;
            }
        }

        /// <remarks/>
        public double CoefExpo
        {
            get
            {
                return this.coefExpoField;
            }
            set
            {
                this.coefExpoField = value;
            }
        }

        /// <remarks/>
        public string IndCalidadDistStand
        {
            get
            {
                return this.indCalidadDistStandField;
            }
            set
            {
                this.indCalidadDistStandField = value;
            }
        }

        /// <remarks/>
        public string IndPagoRegalias
        {
            get
            {
                return this.indPagoRegaliasField;
            }
            set
            {
                this.indPagoRegaliasField = value;
            }
        }

        /// <remarks/>
        public string CodTipItem
        {
            get
            {
                return this.codTipItemField;
            }
            set
            {
                this.codTipItemField = value;
            }
        }

        /// <remarks/>
        public string CodProducto
        {
            get
            {
                return this.codProductoField;
            }
            set
            {
                this.codProductoField = value;
            }
        }

        /// <remarks/>
        public int NroItemCancel
        {
            get
            {
                return this.nroItemCancelField;
            }
            set
            {
                this.nroItemCancelField = value;
            }
        }

        /// <remarks/>
        public string DeclaCancel
        {
            get
            {
                return this.declaCancelField;
            }
            set
            {
                this.declaCancelField = value;
            }
        }

        /// <remarks/>
        public string PosArancCancel
        {
            get
            {
                return this.posArancCancelField;
            }
            set
            {
                this.posArancCancelField = value;
            }
        }

        /// <remarks/>
        public System.DateTime FechMomImp
        {
            get
            {
                return this.fechMomImpField;
            }
            set
            {
                this.fechMomImpField = value;
            }
        }

        /// <remarks/>
        public double CantCancel
        {
            get
            {
                return this.cantCancelField;
            }
            set
            {
                this.cantCancelField = value;
            }
        }

        /// <remarks/>
        public double BaseImponibleDivisa
        {
            get
            {
                return this.baseImponibleDivisaField;
            }
            set
            {
                this.baseImponibleDivisaField = value;
            }
        }

        /// <remarks/>
        public double PrecioOficialDol
        {
            get
            {
                return this.precioOficialDolField;
            }
            set
            {
                this.precioOficialDolField = value;
            }
        }

        /// <remarks/>
        public string CodUniPrecioOficial
        {
            get
            {
                return this.codUniPrecioOficialField;
            }
            set
            {
                this.codUniPrecioOficialField = value;
            }
        }

        /// <remarks/>
        public double MontoDispoACancelar
        {
            get
            {
                return this.montoDispoACancelarField;
            }
            set
            {
                this.montoDispoACancelarField = value;
            }
        }

        /// <remarks/>
        public DocumentoItem[] DocumentosItem
        {
            get
            {
                return this.documentosItemField;
            }
            set
            {
                this.documentosItemField = value;
            }
        }

        /// <remarks/>
        public DatoComplementarioItem[] DatosComplementariosItem
        {
            get
            {
                return this.datosComplementariosItemField;
            }
            set
            {
                this.datosComplementariosItemField = value;
            }
        }

        /// <remarks/>
        public BeneficioItem[] BeneficiosItem
        {
            get
            {
                return this.beneficiosItemField;
            }
            set
            {
                this.beneficiosItemField = value;
            }
        }

        /// <remarks/>
        public LiquidacionItem[] LiquidacionesItem
        {
            get
            {
                return this.liquidacionesItemField;
            }
            set
            {
                this.liquidacionesItemField = value;
            }
        }

        /// <remarks/>
        public VentajaItem[] VentajasItem
        {
            get
            {
                return this.ventajasItemField;
            }
            set
            {
                this.ventajasItemField = value;
            }
        }

        /// <remarks/>
        public Subitem[] SubItems
        {
            get
            {
                return this.subItemsField;
            }
            set
            {
                this.subItemsField = value;
            }
        }
    }
}

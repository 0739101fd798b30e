using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using Equin.ApplicationFramework;
using Privenex.LibWebServiceSelderix;
using Privenex.LibProcesoSelderix;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.Util;
using Privenex.ControlesPersonalisados;

namespace Privenex.ProcesoSelderix
{
    public partial class FormVistaPreviaExcel : UserControl, IPantallaSecundaria
    {
        /// <summary>
        /// Raised to ask the hosting screen to go back. This control does not hide or remove
        /// itself.
        /// </summary>
        public event EventHandler EventoVolver;
        private IContainer components;
        private CustomSplitContainer customSplitContainer1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panel1;
        private DateTimePicker dateFechaHasta;
        private Label labelHasta;
        private DateTimePicker dateFechaDesde;
        private Label labelDesde;
        private Label labelReportes;
        private Panel panel2;
        private Button btnVolver;
        private Button btnBuscar;
        private TabControl tabControl;
        private TabPage tabExtrazona;
        private TabPage tabVEP;
        private DataGridView gridExtrazona;
        private DataGridView gridVEP;
        private Button btnExportarExcel;
        private DataGridViewTextBoxColumn InternoExtrazona;
        private DataGridViewTextBoxColumn ProveedorExtrazona;
        private DataGridViewTextBoxColumn PaisOrigenExtrazona;
        private DataGridViewTextBoxColumn ForwarderExtrazona;
        private DataGridViewTextBoxColumn BaseImponibleExtrazona;
        private DataGridViewTextBoxColumn MontoExtrazona;
        private DataGridViewTextBoxColumn PorcentajeExtrazona;
        private DataGridViewTextBoxColumn MotivoExtrazona;
        private DataGridViewTextBoxColumn ComentarioExtrazona;
        private SaveFileDialog saveFileDialog1;
        private TabPage tabStatusSIMI;
        private DataGridView gridStatusSIMI;
        private DataGridViewTextBoxColumn CarpetaStatus;
        private DataGridViewTextBoxColumn ReferenciaSelderixStatus;
        private DataGridViewTextBoxColumn SYDELIAStatus;
        private DataGridViewTextBoxColumn ModoStatus;
        private DataGridViewTextBoxColumn AduanaStatus;
        private DataGridViewTextBoxColumn OrdenCompraStatus;
        private DataGridViewTextBoxColumn ProveedorStatus;
        private DataGridViewTextBoxColumn FechaRecepcionXMLStatus;
        private DataGridViewTextBoxColumn FechaOficializacionStatus;
        private DataGridViewTextBoxColumn NroOficializacionStatus;
        private DataGridViewTextBoxColumn InternoVEP;
        private DataGridViewTextBoxColumn NroBoletaVEP;
        private DataGridViewTextBoxColumn FechaOficializacionVEP;
        private DataGridViewTextBoxColumn DespachoVEP;
        private DataGridViewTextBoxColumn CarpetaSelderixVEP;
        private DataGridViewTextBoxColumn TipoOperacionVEP;
        private DataGridViewTextBoxColumn PaisVEP;
        private DataGridViewTextBoxColumn MontoVEP;
        private DataGridViewTextBoxColumn ObservacionesVEP;
        private TabPage tabATAOF;
        private TabPage tabOFLIB;
        private TabPage tabLIBEGA;
        private TabPage tabEntregado;
        private DataGridView gridATAOF;
        private DataGridView gridOFLIB;
        private DataGridViewTextBoxColumn NumeroSiOFLIB;
        private DataGridViewTextBoxColumn CarpetaOFLIB;
        private DataGridViewTextBoxColumn ProveedorOFLIB;
        private DataGridViewTextBoxColumn ForwarderOFLIB;
        private DataGridViewTextBoxColumn FechaArriboOFLIB;
        private DataGridViewTextBoxColumn FechaOficializacionOfLib;
        private DataGridViewTextBoxColumn NroOficializacionOFLIB;
        private DataGridViewTextBoxColumn DiasOFLIB;
        private DataGridViewTextBoxColumn MotivoOFLIB;
        private DataGridViewTextBoxColumn ComentarioOFLIB;
        private DataGridViewTextBoxColumn ViaOFLIB;
        private DataGridViewTextBoxColumn NumeroSiATAOF;
        private DataGridViewTextBoxColumn CarpetaATAOF;
        private DataGridViewTextBoxColumn ProveedorATAOF;
        private DataGridViewTextBoxColumn ForwarderATAOF;
        private DataGridViewTextBoxColumn FechaArriboATAOF;
        private DataGridViewTextBoxColumn DiasATAOF;
        private DataGridViewTextBoxColumn MotivoATAOF;
        private DataGridViewTextBoxColumn ComentarioATAOF;
        private DataGridViewTextBoxColumn ViaATAOF;
        private DataGridView gridLIBEGA;
        private DataGridView gridEntregado;
        private DataGridViewTextBoxColumn NumeroSiEntregado;
        private DataGridViewTextBoxColumn CarpetaEntregado;
        private DataGridViewTextBoxColumn ProveedorEntregado;
        private DataGridViewTextBoxColumn ForwarderEntregado;
        private DataGridViewTextBoxColumn FechaArriboEntregado;
        private DataGridViewTextBoxColumn FechaOficializacionEntregado;
        private DataGridViewTextBoxColumn FechaLiberacionEntregado;
        private DataGridViewTextBoxColumn FechaEntregado;
        private DataGridViewTextBoxColumn DiasEntregado;
        private DataGridViewTextBoxColumn MotivoEntregado;
        private DataGridViewTextBoxColumn ComentarioEntregado;
        private DataGridViewTextBoxColumn ViaEntregado;
        private DataGridViewTextBoxColumn NumeroSILIBEGA;
        private DataGridViewTextBoxColumn CarpetaLIBEGA;
        private DataGridViewTextBoxColumn ProveedorLIBEGA;
        private DataGridViewTextBoxColumn ForwarderLIBEGA;
        private DataGridViewTextBoxColumn FechaArriboLIBEGA;
        private DataGridViewTextBoxColumn FechaOficializacionLIBEGA;
        private DataGridViewTextBoxColumn FechaLiberacionLIBEGA;
        private DataGridViewTextBoxColumn DiasLIBEGA;
        private DataGridViewTextBoxColumn MotivoLIBEGA;
        private DataGridViewTextBoxColumn ComentarioLIBEGA;
        private DataGridViewTextBoxColumn ViaLIBEGA;
        private TabPage tabReqFondos;
        private DataGridView gridReqFondos;
        private DataGridViewTextBoxColumn CarpetaReqFondos;
        private DataGridViewTextBoxColumn ProveedorReqFondos;
        private DataGridViewTextBoxColumn PaisProcedenciaReqFondos;
        private DataGridViewTextBoxColumn ForwarderReqFondos;
        private DataGridViewTextBoxColumn BaseImponibleReqFondos;
        private DataGridViewTextBoxColumn DerImpoReqFondos;
        private DataGridViewTextBoxColumn CoeficienteReqFondos;
        private DataGridViewTextBoxColumn FechaOficReqFondos;
        private TabPage tabDiarioExpo;
        private DataGridView gridDiarioExpo;
        private TabPage tabExpoPorItem;
        private DataGridView gridExpoItem;
        private TabPage tabImpoItem;
        private DataGridView gridImpoItem;
        private TabPage tabImpoCarpeta;
        private DataGridView gridImpoCarpeta;
        private TabPage tabIntervenciones;
        private DataGridView gridIntervenciones;
        private DataGridViewTextBoxColumn CarpetaInt;
        private DataGridViewTextBoxColumn ModoInt;
        private DataGridViewTextBoxColumn TipoInt;
        private DataGridViewTextBoxColumn FechaSolicitudVEPInt;
        private DataGridViewTextBoxColumn NroVEPInt;
        private DataGridViewTextBoxColumn FechaEnvioVEPInt;
        private DataGridViewTextBoxColumn FechaPresentacionInt;
        private DataGridViewTextBoxColumn FechaLiberacionInt;
        private DataGridViewTextBoxColumn ConsignatarioExpoItem;
        private DataGridViewTextBoxColumn PaisDestinoExpoItem;
        private DataGridViewTextBoxColumn NroFacturaExpoItem;
        private DataGridViewTextBoxColumn FechaFacturaExpoItem;
        private DataGridViewTextBoxColumn CodArticuloExpoItem;
        private DataGridViewTextBoxColumn OficializacionExpoItem;
        private DataGridViewTextBoxColumn FechaOficializacionExpoItem;
        private DataGridViewTextBoxColumn AduanaExpoItem;
        private DataGridViewTextBoxColumn PaisOrigenExpoItem;
        private DataGridViewTextBoxColumn NcmExpoItem;
        private DataGridViewTextBoxColumn CantidadDeclaradaExpoItem;
        private DataGridViewTextBoxColumn PrecioUnitarioExpoItem;
        private DataGridViewTextBoxColumn UnidadDeclaradaExpoItem;
        private DataGridViewTextBoxColumn MontoFobDivExpoItem;
        private DataGridViewTextBoxColumn ReintegroFijoExpoItem;
        private DataGridViewTextBoxColumn PorcReintegroFijoExpoItem;
        private DataGridViewTextBoxColumn CanalExpoItem;
        private DataGridViewTextBoxColumn FechaCanalExpoItem;
        private DataGridViewTextBoxColumn FechaLiberacionExpoItem;
        private DataGridViewTextBoxColumn CarpetaExpoItem;
        private DataGridViewTextBoxColumn CarpetaSelderixExpoItem;
        private DataGridViewTextBoxColumn DerExpoAdicExpoItem;
        private DataGridViewTextBoxColumn NroFacturaDiarioExpo;
        private DataGridViewTextBoxColumn NroExpoSelderixDiarioExpo;
        private DataGridViewTextBoxColumn FechaFacturaDiarioExpo;
        private DataGridViewTextBoxColumn ConsignatarioDiarioExpo;
        private DataGridViewTextBoxColumn PaisDestinoDiarioExpo;
        private DataGridViewTextBoxColumn MedioTransporteDiarioExpo;
        private DataGridViewTextBoxColumn TransportistaDiarioExpo;
        private DataGridViewTextBoxColumn AgenteTransporteDiarioExpo;
        private DataGridViewTextBoxColumn CertificadoOrigenDiarioExpo;
        private DataGridViewTextBoxColumn IntervencionDiarioExpo;
        private DataGridViewTextBoxColumn CertificadoGastosDiarioExpo;
        private DataGridViewTextBoxColumn CourierDiarioExpo;
        private DataGridViewTextBoxColumn DepositoFiscalDiarioExpo;
        private DataGridViewTextBoxColumn AduanaSalidaDiarioExpo;
        private DataGridViewTextBoxColumn NroOficializacionDiarioExpo;
        private DataGridViewTextBoxColumn FechaOficializacionDiarioExpo;
        private DataGridViewTextBoxColumn LeadTimeOficializacionAFactura;
        private DataGridViewTextBoxColumn BultosDiarioOfic;
        private DataGridViewTextBoxColumn PesoBrutoDiarioOfic;
        private DataGridViewTextBoxColumn VolumenDiarioOfic;
        private DataGridViewTextBoxColumn CantidadUnidadesDiarioOfic;
        private DataGridViewTextBoxColumn ValorFacturaDiarioOfic;
        private DataGridViewTextBoxColumn DivisaFacturaDiarioOfic;
        private DataGridViewTextBoxColumn CondicionVentaDiarioOfic;
        private DataGridViewTextBoxColumn BaseImpDiarioExpo;
        private DataGridViewTextBoxColumn ValorLiqDiarioExpo;
        private DataGridViewTextBoxColumn DiferenciaFCPEDiarioExpo;
        private DataGridViewTextBoxColumn TipoCambioDiarioExpo;
        private DataGridViewTextBoxColumn CanalDiarioExpo;
        private DataGridViewTextBoxColumn FechaLiberacionDiarioExpo;
        private DataGridViewTextBoxColumn LeadTimeLiberacionAOficializacion;
        private DataGridViewTextBoxColumn FechaCumplidoDiarioOfic;
        private DataGridViewTextBoxColumn GastosJBADiarioExpo;
        private DataGridViewTextBoxColumn EstadoReintegroDiarioExpo;
        private DataGridViewTextBoxColumn ReintegrosDiarioExpo;
        private DataGridViewTextBoxColumn AccionRequeridaDiarioExpo;
        private DataGridViewTextBoxColumn FechaDevolucionDiarioExpo;
        private DataGridViewTextBoxColumn FechaReintegroPagoDiarioExpo;
        private DataGridViewTextBoxColumn MontoPagoDiarioExpo;
        private DataGridViewTextBoxColumn MultasDiarioExpo;
        private DataGridViewTextBoxColumn NroSIGEADiarioExpo;
        private DataGridViewTextBoxColumn MontoMultaDiarioExpo;
        private DataGridViewTextBoxColumn FechaPagoMultaDiarioExpo;
        private DataGridViewTextBoxColumn CarpetaDiarioExpo;
        private DataGridViewTextBoxColumn DocumentoTransporteDiarioExpo;
        private DataGridViewTextBoxColumn MotivoDenunciaDiarioExpo;
        private DataGridViewTextBoxColumn DerExpoAdicDiarioExpo;
        private DataGridViewTextBoxColumn CarpetaImpoItem;
        private DataGridViewTextBoxColumn FechaOficImpoItem;
        private DataGridViewTextBoxColumn DespachoImpoItem;
        private DataGridViewTextBoxColumn AduanaImpoItem;
        private DataGridViewTextBoxColumn SIMIImpoItem;
        private DataGridViewTextBoxColumn ProveedorImpoItem;
        private DataGridViewTextBoxColumn PaisProcedenciaImpoItem;
        private DataGridViewTextBoxColumn CodArticuloImpoItem;
        private DataGridViewTextBoxColumn PaisOrigenImpoItem;
        private DataGridViewTextBoxColumn NcmImpoItem;
        private DataGridViewTextBoxColumn CantidadDeclaradaImpoItem;
        private DataGridViewTextBoxColumn UnidadDeclaradaImpoItem;
        private DataGridViewTextBoxColumn MontoFobDivImpoItem;
        private DataGridViewTextBoxColumn MontoFobDolImpoItem;
        private DataGridViewTextBoxColumn MontoFleteImpoItem;
        private DataGridViewTextBoxColumn DerImpoImpoItem;
        private DataGridViewTextBoxColumn PorcDerImpoImpoItem;
        private DataGridViewTextBoxColumn TasaEstadisticaImpoItem;
        private DataGridViewTextBoxColumn PorcTasaEstadisticaImpoItem;
        private DataGridViewTextBoxColumn IvaImpoItem;
        private DataGridViewTextBoxColumn IvaAdicImpoItem;
        private DataGridViewTextBoxColumn ImpGananciasImpoItem;
        private DataGridViewTextBoxColumn IngBrutosImpoItem;
        private DataGridViewTextBoxColumn ColCombustLiqImpoItem;
        private DataGridViewTextBoxColumn ColCombustLiqL246992ImpoItem;
        private DataGridViewTextBoxColumn ColImpDioxidoCarbonoImpoItem;
        private DataGridViewTextBoxColumn FechaEntregaImpoItem;
        private DataGridViewTextBoxColumn FechaLiberacionImpoItem;
        private DataGridViewTextBoxColumn CarpetaSelderixImpoItem;
        private DataGridViewTextBoxColumn CarpetaImpoCarpeta;
        private DataGridViewTextBoxColumn EstadoImpoCarpeta;
        private DataGridViewTextBoxColumn FechaOficImpoCarpeta;
        private DataGridViewTextBoxColumn DespachoImpoCarpeta;
        private DataGridViewTextBoxColumn AduanaImpoCarpeta;
        private DataGridViewTextBoxColumn SIMIImpoCarpeta;
        private DataGridViewTextBoxColumn ProveedorImpoCarpeta;
        private DataGridViewTextBoxColumn PaisProcedenciaImpoCarpeta;
        private DataGridViewTextBoxColumn AjusteIncluirImpoCarpeta;
        private DataGridViewTextBoxColumn AjusteDeducirImpoCarpeta;
        private DataGridViewTextBoxColumn FechaArriboImpoCarpeta;
        private DataGridViewTextBoxColumn TotalBultosImpoCarpeta;
        private DataGridViewTextBoxColumn PesoBrutoImpoCarpeta;
        private DataGridViewTextBoxColumn PesoGuiaImpoCarpeta;
        private DataGridViewTextBoxColumn VolumenImpoCarpeta;
        private DataGridViewTextBoxColumn CondicionVentaImpoCarpeta;
        private DataGridViewTextBoxColumn MontoFobImpoCarpeta;
        private DataGridViewTextBoxColumn DivisaFobImpoCarpeta;
        private DataGridViewTextBoxColumn BaseImpImpoCarpeta;
        private DataGridViewTextBoxColumn MontoFleteImpoCarpeta;
        private DataGridViewTextBoxColumn DivisaFleteImpoCarpeta;
        private DataGridViewTextBoxColumn MontoSeguroImpoCarpeta;
        private DataGridViewTextBoxColumn DivisaSeguroImpoCarpeta;
        private DataGridViewTextBoxColumn DerImpoImpoCarpeta;
        private DataGridViewTextBoxColumn TasaEstadisticaImpoCarpeta;
        private DataGridViewTextBoxColumn IvaImpoCarpeta;
        private DataGridViewTextBoxColumn IvaAdicImpoCarpeta;
        private DataGridViewTextBoxColumn ImpGananciasImpoCarpeta;
        private DataGridViewTextBoxColumn SimImpoCarpeta;
        private DataGridViewTextBoxColumn IngBrutosImpoCarpeta;
        private DataGridViewTextBoxColumn ColCombustLiqImpoCarpeta;
        private DataGridViewTextBoxColumn ColCombustLiqL224992ImpoCarpeta;
        private DataGridViewTextBoxColumn ColImpDioxidoCarbonoImpoCarpeta;
        private DataGridViewTextBoxColumn AntImpGanExpo;
        private DataGridViewTextBoxColumn CanalImpoCarpeta;
        private DataGridViewTextBoxColumn FechaLiberacionImpoCarpeta;
        private DataGridViewTextBoxColumn GastosCuentaYOrden;
        private DataGridViewTextBoxColumn Honorarios;
        private DataGridViewTextBoxColumn FechaEntregaImpoCarpeta;
        private DataGridViewTextBoxColumn CarpetaSelderixImpoCarpeta;
        private DataGridViewTextBoxColumn NroFacturaImpoCarpeta;

        /// <summary>
        /// Builds the designer controls, then turns off column auto-generation on most grids. The
        /// designer-defined columns then decide what each grid shows.
        /// </summary>
        public FormVistaPreviaExcel()
        {
            InitializeComponent();
            // With AutoGenerateColumns off, a grid shows only its designer columns. Each column
            // fills from the DataTable column whose name equals its DataPropertyName. The SQL
            // aliases in the matching Cargar method must keep exactly those names, or the column
            // stays blank without any error.
            gridStatusSIMI.AutoGenerateColumns = false;
            gridImpoCarpeta.AutoGenerateColumns = false;
            gridExtrazona.AutoGenerateColumns = false;
            gridVEP.AutoGenerateColumns = false;

            gridATAOF.AutoGenerateColumns = false;
            gridOFLIB.AutoGenerateColumns = false;
            gridLIBEGA.AutoGenerateColumns = false;
            gridEntregado.AutoGenerateColumns = false;
            gridReqFondos.AutoGenerateColumns = false;
            // gridImpoItem, gridExpoItem and gridIntervenciones are not set here, so they keep the
            // DataGridView default.
            gridDiarioExpo.AutoGenerateColumns = false;
        }
        /// <summary>
        /// Fills the daily export grid from two queries run through AccesoDatos. Any exception is
        /// shown in a message box and swallowed, so a caller awaiting this method never sees a
        /// failure. The grid keeps its previous DataSource when the call fails.
        /// </summary>
        private async Task CargarGrillaDiarioExpo()
        {
#if SELDERIX_OTRA_VERSION
            try
            {
                // The nine key names go to ObtenerTablaDesdeConsulta in this fixed order, t1
                // through t9. Every Cargar method passes the same set, so a change to the expected
                // keys must be made in all of them.
                string keynamet1 = "t1";
                string keynamet2 = "t2";
                string keynamet3 = "t3";
                string keynamet4 = "t4";
                string keynamet5 = "t5";
                string keynamet6 = "t6";
                string keynamet7 = "t7";
                string keynamet8 = "t8";
                string keynamet9 = "t9";
                // Each query returns at most 100 rows because of "top 100". The two lead-time
                // columns are computed inside the query as the difference between two selected
                // fields, not in C#. The aliases must match the DataPropertyName values of the
                // gridDiarioExpo columns.
                string q1 = "select top 100 [999982] [CARPETA_DIARIOEXPO] ,[999976] [NRO_FACTURA_DIARIOEXPO] ,[999968] [FECHA_FACTURA_DIARIOEXPO] ,[999960] [CONSIGNATARIO_DIARIOEXPO] ,[999963] [PAIS_DESTINO_DIARIOEXPO] ,[999958] [MOTIVO_DENUNCIA_DIARIOEXPO] ,[999928] [MEDIO_TRANSPORTE_DIARIOEXPO] ,[999926] [TRANSPORTISTA_DIARIOEXPO] ,[999929] [AGENTE_TRANSPORTE_DIARIOEXPO] ,[999930] [CERTIFICADO_ORIGEN_DIARIOEXPO] ,[999932] [INTERVENCION_DIARIOEXPO] ,[999935] [CERTIFICADO_GASTOS_DIARIOEXPO] ,[999937] [COURIER_DIARIOEXPO] ,[999938] [DEPOSITO_FISCAL_DIARIOEXPO] ,[999939] [ADUANA_SALIDA_DIARIOEXPO] ,[999940] [NRO_OFICIALIZACION_DIARIOEXPO] ,[999942] [BULTOS_DIARIOOFIC] ,[999936] [PESO_BRUTO_DIARIOOFIC] ,[999934] [VOLUMEN_DIARIOOFIC] ,[999931] [CANTIDAD_UNIDADES_DIARIOOFIC] ,[999804] [VALOR_FACTURA_DIARIOOFIC] ,[999941] [DIVISA_FACTURA_DIARIOOFIC] ,[999943] [CONDICION_VENTA_DIARIOOFIC] ,[999944] [BASE_IMP_DIARIOEXPO] ,[999945] [VALOR_LIQ_DIARIOEXPO] ,[999946] [DIFERENCIA_FCPE_DIARIOEXPO] ,[999964] [TIPO_CAMBIO_DIARIOEXPO] ,[999947] [CANAL_DIARIOEXPO] ,[999650] [FECHA_LIBERACION_DIARIOEXPO] ,[999948] [FECHA_CUMPLIDO_DIARIOOFIC] ,[999949] [GASTOS_JBA_DIARIOEXPO] ,[999968] [FECHA_OFICIALIZACION_DIARIOEXPO] ,[999950] [ESTADO_REINTEGRO_DIARIOEXPO] ,[999951] [REINTEGROS_DIARIOEXPO] ,[999952] [ACCION_REQUERIDA_DIARIOEXPO] ,[999953] [FECHA_DEVOLUCION_DIARIOEXPO] ,[999954] [FECHA_REINTEGRO_PAGO_DIARIOEXPO] ,[999955] [MONTO_PAGO_DIARIOEXPO] ,[999956] [MULTAS_DIARIOEXPO] ,[999957] [NRO_SIGEA_DIARIOEXPO] ,[999959] [MONTO_MULTA_DIARIOEXPO] ,[999961] [FECHA_PAGO_MULTA_DIARIOEXPO] ,[999962] [CARPETA_DIARIOEXPO] ,[999963] [DOCUMENTO_TRANSPORTE_DIARIOEXPO] ,[999976] [MOTIVO_DENUNCIA_DIARIOEXPO] ,[999942] [DER_EXPO_ADIC_DIARIOEXPO] ,[999968] [FECHA_OFICIALIZACION_DIARIOEXPO] - [999968] [FECHA_FACTURA_DIARIOEXPO] AS [LEAD_TIME_OFICIALIZACION_A_FACTURA] ,[999650] [FECHA_LIBERACION_DIARIOEXPO] - [999968] [FECHA_OFICIALIZACION_DIARIOEXPO] AS [LEAD_TIME_LIBERACION_A_OFICIALIZACION] from bdi.[005UYAOI] USE [CARPETA_DIARIOEXPO] ";
                // Same column list and aliases as q1 but from a different source table. Both
                // results end up in one DataTable, so the two select lists must keep the same
                // alias names in the same order.
                string q2 = "select top 100 [999982] [CARPETA_DIARIOEXPO] ,[999976] [NRO_FACTURA_DIARIOEXPO] ,[999968] [FECHA_FACTURA_DIARIOEXPO] ,[999960] [CONSIGNATARIO_DIARIOEXPO] ,[999963] [PAIS_DESTINO_DIARIOEXPO] ,[999958] [MOTIVO_DENUNCIA_DIARIOEXPO] ,[999928] [MEDIO_TRANSPORTE_DIARIOEXPO] ,[999926] [TRANSPORTISTA_DIARIOEXPO] ,[999929] [AGENTE_TRANSPORTE_DIARIOEXPO] ,[999930] [CERTIFICADO_ORIGEN_DIARIOEXPO] ,[999932] [INTERVENCION_DIARIOEXPO] ,[999935] [CERTIFICADO_GASTOS_DIARIOEXPO] ,[999937] [COURIER_DIARIOEXPO] ,[999938] [DEPOSITO_FISCAL_DIARIOEXPO] ,[999939] [ADUANA_SALIDA_DIARIOEXPO] ,[999940] [NRO_OFICIALIZACION_DIARIOEXPO] ,[999942] [BULTOS_DIARIOOFIC] ,[999936] [PESO_BRUTO_DIARIOOFIC] ,[999934] [VOLUMEN_DIARIOOFIC] ,[999931] [CANTIDAD_UNIDADES_DIARIOOFIC] ,[999804] [VALOR_FACTURA_DIARIOOFIC] ,[999941] [DIVISA_FACTURA_DIARIOOFIC] ,[999943] [CONDICION_VENTA_DIARIOOFIC] ,[999944] [BASE_IMP_DIARIOEXPO] ,[999945] [VALOR_LIQ_DIARIOEXPO] ,[999946] [DIFERENCIA_FCPE_DIARIOEXPO] ,[999964] [TIPO_CAMBIO_DIARIOEXPO] ,[999947] [CANAL_DIARIOEXPO] ,[999650] [FECHA_LIBERACION_DIARIOEXPO] ,[999948] [FECHA_CUMPLIDO_DIARIOOFIC] ,[999949] [GASTOS_JBA_DIARIOEXPO] ,[999968] [FECHA_OFICIALIZACION_DIARIOEXPO] ,[999950] [ESTADO_REINTEGRO_DIARIOEXPO] ,[999951] [REINTEGROS_DIARIOEXPO] ,[999952] [ACCION_REQUERIDA_DIARIOEXPO] ,[999953] [FECHA_DEVOLUCION_DIARIOEXPO] ,[999954] [FECHA_REINTEGRO_PAGO_DIARIOEXPO] ,[999955] [MONTO_PAGO_DIARIOEXPO] ,[999956] [MULTAS_DIARIOEXPO] ,[999957] [NRO_SIGEA_DIARIOEXPO] ,[999959] [MONTO_MULTA_DIARIOEXPO] ,[999961] [FECHA_PAGO_MULTA_DIARIOEXPO] ,[999962] [CARPETA_DIARIOEXPO] ,[999963] [DOCUMENTO_TRANSPORTE_DIARIOEXPO] ,[999976] [MOTIVO_DENUNCIA_DIARIOEXPO] ,[999942] [DER_EXPO_ADIC_DIARIOEXPO] ,[999968] [FECHA_OFICIALIZACION_DIARIOEXPO] - [999968] [FECHA_FACTURA_DIARIOEXPO] AS [LEAD_TIME_OFICIALIZACION_A_FACTURA] ,[999650] [FECHA_LIBERACION_DIARIOEXPO] - [999968] [FECHA_OFICIALIZACION_DIARIOEXPO] AS [LEAD_TIME_LIBERACION_A_OFICIALIZACION] from bdi.[007UYAO] USE [DIARIO_EXPO] ";
                // "ProcesoSelderix" and an empty string are passed as the first two arguments in
                // every Cargar method. The returned table is bound as-is, with no further
                // filtering in this class.
                DataTable tablaDiario = await AccesoDatos.Instancia.ObtenerTablaDesdeConsulta("ProcesoSelderix", "", q1, q2, keynamet1, keynamet2, keynamet3, keynamet4, keynamet5, keynamet6, keynamet7, keynamet8, keynamet9);
                // This assignment runs after the await. When the method is started from the UI
                // thread, the continuation resumes on the WinForms synchronization context, so the
                // grid is touched on the UI thread. Starting it from a worker thread would lose
                // that.
                gridDiarioExpo.DataSource = tablaDiario;
            }
            catch (Exception q)
            {
                // Only the exception message is shown. The stack trace and inner exceptions are
                // not shown.
                MessageBox.Show(q.Message);
            }
#else
            await CargarReporteDiarioExpo();
#endif
        }
        /// <summary>
        /// Fills the SIMI status grid from the export and import sources. Errors are reported in a
        /// message box and not rethrown.
        /// </summary>
        private async Task CargarGrillaStatusSIMI()
        {
#if SELDERIX_OTRA_VERSION
            try
            {
                string keynamet1 = "t1";
                string keynamet2 = "t2";
                string keynamet3 = "t3";
                string keynamet4 = "t4";
                string keynamet5 = "t5";
                string keynamet6 = "t6";
                string keynamet7 = "t7";
                string keynamet8 = "t8";
                string keynamet9 = "t9";
                // The date fields are converted to date and then to varchar. The time part is
                // dropped and the grid receives text, not DateTime. A value with a time of day
                // shows only its date, and sorting those columns in the grid is textual.
                string q1 = "select top 100 [999635] [CARPETA_STATUS], [999727] [REFERENCIA_SELDERIX_STATUS], [999676] [SYDELIA_STATUS], [999982] [MODO_STATUS], [999668] [ADUANA_STATUS], [999730] [ORDEN_COMPRA_STATUS], [999603] [PROVEEDOR_STATUS], convert(varchar, convert(date, [999644])) [FECHA_RECEPCION_XML_STATUS], convert(varchar, convert(date, [999687])) [FECHA_OFICIALIZACION_STATUS], [999640] [NRO_OFICIALIZACION_STATUS] from bdi.[002UYSIMI] USE [Simi Exportación] ";
                // The import query takes its official-date column from a different source field
                // than q1, but it keeps the same alias. That way both row sets land in the
                // FechaOficializacionStatus column.
                string q2 = "select top 100 [999635] [CARPETA_STATUS], [999727] [REFERENCIA_SELDERIX_STATUS], [999676] [SYDELIA_STATUS], [999982] [MODO_STATUS], [999668] [ADUANA_STATUS], [999730] [ORDEN_COMPRA_STATUS], [999603] [PROVEEDOR_STATUS], convert(varchar, convert(date, [999644])) [FECHA_RECEPCION_XML_STATUS], convert(varchar, convert(date, [10679])) [FECHA_OFICIALIZACION_STATUS], [999640] [NRO_OFICIALIZACION_STATUS] from bdi.[005UYSIMI] USE [Simi Importación]";
                DataTable tablaStatus = await AccesoDatos.Instancia.ObtenerTablaDesdeConsulta("ProcesoSelderix", "", q1, q2, keynamet1, keynamet2, keynamet3, keynamet4, keynamet5, keynamet6, keynamet7, keynamet8, keynamet9);
                // The bound columns rely on the ten aliases in q1 and q2 matching the designer
                // columns from CarpetaStatus to NroOficializacionStatus.
                gridStatusSIMI.DataSource = tablaStatus;
            }

            catch (Exception q)
            {
                MessageBox.Show(q.Message);
            }
#else
            await CargarReporteStatusSIMI();
#endif
        }
        /// <summary>
        /// Fills the extrazona grid from two sources that share one alias list. Errors are shown in
        /// a message box and swallowed.
        /// </summary>
        private async Task CargarGrillaExtrazona()
        {
#if SELDERIX_OTRA_VERSION
            try
            {
                string keynamet1 = "t1";
                string keynamet2 = "t2";
                string keynamet3 = "t3";
                string keynamet4 = "t4";
                string keynamet5 = "t5";
                string keynamet6 = "t6";
                string keynamet7 = "t7";
                string keynamet8 = "t8";
                string keynamet9 = "t9";
                // PROCEDENCIA_EXTRAZONA has no designer column with a matching name listed here
                // beside PaisOrigenExtrazona. Check the DataPropertyName in the designer before
                // renaming either side.
                string q1 = "select top 100 [999635] [INTERNO_EXTRAZONA], [999603] [PROVEEDOR_EXTRAZONA], [999633] [PROCEDENCIA_EXTRAZONA], [999674] [FORWARDER_EXTRAZONA], [999552] [BASE_IMPONIBLE_EXTRAZONA], [11550] [MONTO_EXTRAZONA], [999660] [PORCENTAJE_EXTRAZONA], [999668] [MOTIVO_EXTRAZONA], [999910] [COMENTARIO_EXTRAZONA] from bdi.[005UYEXTRA] USE [EXTRAZONA]";
                string q2 = "select top 100 [999635] [INTERNO_EXTRAZONA], [999603] [PROVEEDOR_EXTRAZONA], [999633] [PROCEDENCIA_EXTRAZONA], [999674] [FORWARDER_EXTRAZONA], [999552] [BASE_IMPONIBLE_EXTRAZONA], [11550] [MONTO_EXTRAZONA], [999660] [PORCENTAJE_EXTRAZONA], [999668] [MOTIVO_EXTRAZONA], [999910] [COMENTARIO_EXTRAZONA] from bdi.[007UYEXTRA] USE [Extrazona SA] ";
                // Both queries are capped at 100 rows each. The grid shows whatever the combined
                // table holds, and nothing further is trimmed here.
                DataTable tablaExtrazona = await AccesoDatos.Instancia.ObtenerTablaDesdeConsulta("ProcesoSelderix", "", q1, q2, keynamet1, keynamet2, keynamet3, keynamet4, keynamet5, keynamet6, keynamet7, keynamet8, keynamet9);
                gridExtrazona.DataSource = tablaExtrazona;
            }
            catch (Exception q)
            {
                MessageBox.Show(q.Message);
            }
#else
            await CargarReporteExtrazona();
#endif
        }
        /// <summary>
        /// Fills the duty payment slip (VEP) grid from the export and import sources. Errors are
        /// shown in a message box and swallowed.
        /// </summary>
        private async Task CargarGrillaVEP()
        {
#if SELDERIX_OTRA_VERSION
            try
            {
                string keynamet1 = "t1";
                string keynamet2 = "t2";
                string keynamet3 = "t3";
                string keynamet4 = "t4";
                string keynamet5 = "t5";
                string keynamet6 = "t6";
                string keynamet7 = "t7";
                string keynamet8 = "t8";
                string keynamet9 = "t9";
                // The nine aliases map one-to-one to the designer columns InternoVEP through
                // ObservacionesVEP. Adding a field requires both a new alias here and a new
                // designer column.
                string q1 = "select top 100 [999635] [INTERNO_VEP], [999881] [NRO_BOLETA_VEP], [999861] [FECHA_OFICIALIZACION_VEP], [11755] [DESPACHO_VEP], [999715] [CARPETA_SELDERIX_VEP], [999974] [TIPO_OPERACION_VEP], [999633] [PAIS_VEP], [999664] [MONTO_VEP], [999700] [OBSERVACIONES_VEP] from bdi.[005UYVEP] USE [VEP Expo PDF]";
                string q2 = "select top 100 [999635] [INTERNO_VEP], [999881] [NRO_BOLETA_VEP], [999861] [FECHA_OFICIALIZACION_VEP], [11755] [DESPACHO_VEP], [999715] [CARPETA_SELDERIX_VEP], [999974] [TIPO_OPERACION_VEP], [999633] [PAIS_VEP], [999664] [MONTO_VEP], [999700] [OBSERVACIONES_VEP] from bdi.[007UYVEP] USE [VEP Impo PDF]";
                DataTable tablaVEP = await AccesoDatos.Instancia.ObtenerTablaDesdeConsulta("ProcesoSelderix", "", q1, q2, keynamet1, keynamet2, keynamet3, keynamet4, keynamet5, keynamet6, keynamet7, keynamet8, keynamet9);
                // Binding replaces any table shown before, so a later search fully refreshes this
                // tab.
                gridVEP.DataSource = tablaVEP;
            }
            catch (Exception q)
            {
                MessageBox.Show(q.Message);
            }
#else
            await CargarReporteVEP();
#endif
        }
        /// <summary>
        /// Fills the pending ATAOF stage grid from two sources with the same alias list. Errors are
        /// shown in a message box and swallowed.
        /// </summary>
        private async Task CargarGrillaATAOF()
        {
#if SELDERIX_OTRA_VERSION
            try
            {
                string keynamet1 = "t1";
                string keynamet2 = "t2";
                string keynamet3 = "t3";
                string keynamet4 = "t4";
                string keynamet5 = "t5";
                string keynamet6 = "t6";
                string keynamet7 = "t7";
                string keynamet8 = "t8";
                string keynamet9 = "t9";
                // DIAS_ATAOF comes straight from a stored field. No day count is calculated in
                // this class.
                string q1 = "select top 100 [999635] [NUMERO_SI_ATAOF], [999698] [CARPETA_ATAOF], [999603] [PROVEEDOR_ATAOF], [999674] [FORWARDER_ATAOF], [999632] [FECHA_ARRIBO_ATAOF], [999965] [DIAS_ATAOF], [999668] [MOTIVO_ATAOF], [999910] [COMENTARIO_ATAOF], [999640] [VIA_ATAOF] from bdi.[005UYATAO] USE [Pendiente ATAOF]";
                string q2 = "select top 100 [999635] [NUMERO_SI_ATAOF], [999698] [CARPETA_ATAOF], [999603] [PROVEEDOR_ATAOF], [999674] [FORWARDER_ATAOF], [999632] [FECHA_ARRIBO_ATAOF], [999965] [DIAS_ATAOF], [999668] [MOTIVO_ATAOF], [999910] [COMENTARIO_ATAOF], [999640] [VIA_ATAOF] from bdi.[007UYATAO] USE [Pendiente ATAOF] ";
                DataTable tablaATAOF = await AccesoDatos.Instancia.ObtenerTablaDesdeConsulta("ProcesoSelderix", "", q1, q2, keynamet1, keynamet2, keynamet3, keynamet4, keynamet5, keynamet6, keynamet7, keynamet8, keynamet9);
                // This runs after the await, like the other loaders, so it depends on being
                // started from the UI thread.
                gridATAOF.DataSource = tablaATAOF;
            }
            catch (Exception q)
            {
                MessageBox.Show(q.Message);
            }
#else
            await CargarReporteATAOF();
#endif
        }
        /// <summary>
        /// Fills the per-item import grid. AutoGenerateColumns is never set to false for
        /// gridImpoItem, so its columns follow the DataGridView default together with the aliases
        /// in these queries.
        /// </summary>
        private async Task CargarGrillaImpoItem()
        {
#if SELDERIX_OTRA_VERSION
            try
            {
                string keynamet1 = "t1";
                string keynamet2 = "t2";
                string keynamet3 = "t3";
                string keynamet4 = "t4";
                string keynamet5 = "t5";
                string keynamet6 = "t6";
                string keynamet7 = "t7";
                string keynamet8 = "t8";
                string keynamet9 = "t9";
                // Several aliases share a source field here, so those grid columns show the same
                // value for a row. The alias, not the source field, is what ties a value to a grid
                // column.
                string q1 = "select top 100 [999651] [CARPETA_IMPOITEM], [123] [FECHA_OFIC_IMPOITEM], [999727] [DESPACHO_IMPOITEM], [6382] [ADUANA_IMPOITEM], [999669] [SIMI_IMPOITEM], [999713] [PROVEEDOR_IMPOITEM], [999711] [PAIS_PROCEDENCIA_IMPOITEM], [999875] [CODARTICULO_IMPOITEM], [999984] [PAIS_ORIGEN_IMPOITEM], [999711] [NCM_IMPOITEM], [6385] [CANTIDAD_DECLARADA_IMPOITEM], [999712] [UNIDAD_DECLARADA_IMPOITEM], [999869] [MONTO_FOBDIV_IMPOITEM], [999855] [MONTO_FOBDOL_IMPOITEM], [999867] [MONTO_FLETE_IMPOITEM], [999864] [DER_IMPO_IMPOITEM], [999853] [PORC_DER_IMPO_IMPOITEM], [7024]  [TASA_ESTADISTICA_IMPOITEM], [999851] [PORC_TASA_ESTADISTICA_IMPOITEM], [9999] [IVA_IMPOITEM], [999877] [IVA_ADIC_IMPOITEM], [999871] [IMP_GANANCIAS_IMPOITEM], [999704] [ING_BRUTOS_IMPOITEM], [999727] [COL_COMBUST_LIQ_IMPOITEM], [999704] [COL_COMBUST_LIQ_L2_24_69_92_IMPOITEM], [999727] [COL_IMP_DIOXIDO_CARBONO_IMPOITEM], [242] [FECHA_ENTREGA_IMPOITEM], [999650] [FECHA_LIBERACION_IMPOITEM], [999705] [CARPETA_SELDERIX_IMPOITEM] from bdi.[005UYVIMPOITEM]  USE [ITEMS] ";
                // q2 adds WITH(NOLOCK) to its table, which reads without waiting on shared locks
                // and can return rows that are not yet committed. q1 has no such hint, so the two
                // halves of the table can differ in that respect.
                string q2 = "select top 100 [999651] [CARPETA_IMPOITEM], [123] [FECHA_OFIC_IMPOITEM], [999727] [DESPACHO_IMPOITEM], [6382] [ADUANA_IMPOITEM], [999669] [SIMI_IMPOITEM], [999713] [PROVEEDOR_IMPOITEM], [999711] [PAIS_PROCEDENCIA_IMPOITEM], [999875] [CODARTICULO_IMPOITEM], [999984] [PAIS_ORIGEN_IMPOITEM], [999711] [NCM_IMPOITEM], [6385] [CANTIDAD_DECLARADA_IMPOITEM], [999712] [UNIDAD_DECLARADA_IMPOITEM], [999869] [MONTO_FOBDIV_IMPOITEM], [999855] [MONTO_FOBDOL_IMPOITEM], [999867] [MONTO_FLETE_IMPOITEM], [999864] [DER_IMPO_IMPOITEM], [999853] [PORC_DER_IMPO_IMPOITEM], [7024]  [TASA_ESTADISTICA_IMPOITEM], [999851] [PORC_TASA_ESTADISTICA_IMPOITEM], [9999] [IVA_IMPOITEM], [999877] [IVA_ADIC_IMPOITEM], [999871] [IMP_GANANCIAS_IMPOITEM], [999704] [ING_BRUTOS_IMPOITEM], [999727] [COL_COMBUST_LIQ_IMPOITEM], [999704] [COL_COMBUST_LIQ_L2_24_69_92_IMPOITEM], [999727] [COL_IMP_DIOXIDO_CARBONO_IMPOITEM], [242] [FECHA_ENTREGA_IMPOITEM], [999650] [FECHA_LIBERACION_IMPOITEM], [999705] [CARPETA_SELDERIX_IMPOITEM] from bdi.[007UYVIMPOITEM] WITH(NOLOCK) USE [ITEMS]";
                DataTable tablaImpoItem = await AccesoDatos.Instancia.ObtenerTablaDesdeConsulta("ProcesoSelderix", "", q1, q2, keynamet1, keynamet2, keynamet3, keynamet4, keynamet5, keynamet6, keynamet7, keynamet8, keynamet9);
                // Bound after the await, so it relies on the UI-thread continuation.
                gridImpoItem.DataSource = tablaImpoItem;
            }
            catch (Exception q)
            {
                MessageBox.Show(q.Message);
            }
#else
            await CargarReporteImpoItem();
#endif
        }
        /// <summary>
        /// Fills the import file (carpeta) grid with one row per file. Errors are shown in a
        /// message box and swallowed.
        /// </summary>
        private async Task CargarGrillaImpo()
        {
#if SELDERIX_OTRA_VERSION
            try
            {
                string keynamet1 = "t1";
                string keynamet2 = "t2";
                string keynamet3 = "t3";
                string keynamet4 = "t4";
                string keynamet5 = "t5";
                string keynamet6 = "t6";
                string keynamet7 = "t7";
                string keynamet8 = "t8";
                string keynamet9 = "t9";
                // Forty-one aliases are bound to the gridImpoCarpeta designer columns by name.
                // Because AutoGenerateColumns is off for this grid, an alias typo makes its column
                // blank rather than adding a new one.
                string q1 = "select top 100 [15081] [CARPETA_IMPOCARPETA], [10679] [ESTADO_IMPOCARPETA], [123] [FECHA_OFIC_IMPOCARPETA], [999727] [DESPACHO_IMPOCARPETA], [6382] [ADUANA_IMPOCARPETA], [999590] [SIMI_IMPOCARPETA], [999603] [PROVEEDOR_IMPOCARPETA], [1038] [PAIS_PROCEDENCIA_IMPOCARPETA], [999542] [AJUSTE_INCLUIR_IMPOCARPETA], [999540] [AJUSTE_DEDUCIR_IMPOCARPETA], [7022] [FECHA_ARRIBO_IMPOCARPETA], [6366] [TOTAL_BULTOS_IMPOCARPETA], [999468] [PESO_BRUTO_IMPOCARPETA], [999483] [PESO_GUIA_IMPOCARPETA], [7014] [VOLUMEN_IMPOCARPETA], [999490] [CONDICION_VENTA_IMPOCARPETA], [999901] [MONTO_FOB_IMPOCARPETA], [9101] [DIVISA_FOB_IMPOCARPETA], [999455] [BASE_IMP_IMPOCARPETA], [999466] [MONTO_FLETE_IMPOCARPETA], [999614] [DIVISA_FLETE_IMPOCARPETA], [999549] [MONTO_SEGURO_IMPOCARPETA], [9994] [DIVISA_SEGURO_IMPOCARPETA], [7001] [DER_IMPO_IMPOCARPETA], [990] [TASA_ESTADISTICA_IMPOCARPETA], [999900] [IVA_IMPOCARPETA], [999484] [IVA_ADIC_IMPOCARPETA], [999577] [IMP_GANANCIAS_IMPOCARPETA], [7035] [SIM_IMPOCARPETA], [999909] [ING_BRUTOS_IMPOCARPETA], [999915] [COL_COMBUST_LIQ_IMPOCARPETA], [78] [COL_COMBUST_LIQ_L2_24_99_2_IMPOCARPETA], [74] [COL_IMP_DIOXIDO_CARBONO_IMPOCARPETA], [999702] [ANT_IMP_GAN_EXPO], [9082] [CANAL_IMPOCARPETA], [999650] [FECHA_LIBERACION_IMPOCARPETA], [999548] [GASTOS_CUENTA_YORDEN], [999083] [HONORARIOS], [242] [FECHA_ENTREGA_IMPOCARPETA], [999705] [CARPETA_SELDERIX_IMPOCARPETA], [999650] [NRO_FACTURA_IMPOCARPETA] from bdi.[005UYIMPO]  USE [CARPETA]";
                // The table name here is written with an upper-case BDI schema prefix and uses
                // WITH(NOLOCK). Its alias list must stay identical to q1 so both halves share one
                // DataTable schema.
                string q2 = "select top 100 [15081] [CARPETA_IMPOCARPETA], [10679] [ESTADO_IMPOCARPETA], [123] [FECHA_OFIC_IMPOCARPETA], [999727] [DESPACHO_IMPOCARPETA], [6382] [ADUANA_IMPOCARPETA], [999590] [SIMI_IMPOCARPETA], [999603] [PROVEEDOR_IMPOCARPETA], [1038] [PAIS_PROCEDENCIA_IMPOCARPETA], [999542] [AJUSTE_INCLUIR_IMPOCARPETA], [999540] [AJUSTE_DEDUCIR_IMPOCARPETA], [7022] [FECHA_ARRIBO_IMPOCARPETA], [6366] [TOTAL_BULTOS_IMPOCARPETA], [999468] [PESO_BRUTO_IMPOCARPETA], [999483] [PESO_GUIA_IMPOCARPETA], [7014] [VOLUMEN_IMPOCARPETA], [999490] [CONDICION_VENTA_IMPOCARPETA], [999901] [MONTO_FOB_IMPOCARPETA], [9101] [DIVISA_FOB_IMPOCARPETA], [999455] [BASE_IMP_IMPOCARPETA], [999466] [MONTO_FLETE_IMPOCARPETA], [999614] [DIVISA_FLETE_IMPOCARPETA], [999549] [MONTO_SEGURO_IMPOCARPETA], [9994] [DIVISA_SEGURO_IMPOCARPETA], [7001] [DER_IMPO_IMPOCARPETA], [990] [TASA_ESTADISTICA_IMPOCARPETA], [999900] [IVA_IMPOCARPETA], [999484] [IVA_ADIC_IMPOCARPETA], [999577] [IMP_GANANCIAS_IMPOCARPETA], [7035] [SIM_IMPOCARPETA], [999909] [ING_BRUTOS_IMPOCARPETA], [999915] [COL_COMBUST_LIQ_IMPOCARPETA], [78] [COL_COMBUST_LIQ_L2_24_99_2_IMPOCARPETA], [74] [COL_IMP_DIOXIDO_CARBONO_IMPOCARPETA], [999702] [ANT_IMP_GAN_EXPO], [9082] [CANAL_IMPOCARPETA], [999650] [FECHA_LIBERACION_IMPOCARPETA], [999548] [GASTOS_CUENTA_YORDEN], [999083] [HONORARIOS], [242] [FECHA_ENTREGA_IMPOCARPETA], [999705] [CARPETA_SELDERIX_IMPOCARPETA], [999650] [NRO_FACTURA_IMPOCARPETA] from BDI.[007UYIMPO] WITH(NOLOCK) USE [EXPOIMPO]";
                DataTable tablaImpoCarpeta = await AccesoDatos.Instancia.ObtenerTablaDesdeConsulta("ProcesoSelderix", "", q1, q2, keynamet1, keynamet2, keynamet3, keynamet4, keynamet5, keynamet6, keynamet7, keynamet8, keynamet9);
                // Replaces the previous table on every load. Nothing accumulates between searches.
                gridImpoCarpeta.DataSource = tablaImpoCarpeta;
            }
            catch (Exception q)
            {
                MessageBox.Show(q.Message);
            }
#else
            await CargarReporte(gridImpoCarpeta, p => p.SeleccionarReporteImpoPorCarpeta(dateFechaDesde.Value, dateFechaHasta.Value));
#endif
        }
        /// <summary>
        /// Fills the per-item export grid. AutoGenerateColumns is never set to false for
        /// gridExpoItem, so the default applies.
        /// </summary>
        private async Task CargarGrillaExpoItem()
        {
#if SELDERIX_OTRA_VERSION
            try
            {
                string keynamet1 = "t1";
                string keynamet2 = "t2";
                string keynamet3 = "t3";
                string keynamet4 = "t4";
                string keynamet5 = "t5";
                string keynamet6 = "t6";
                string keynamet7 = "t7";
                string keynamet8 = "t8";
                string keynamet9 = "t9";
                string q1 = "select top 100 [999883] [CARPETA_EXPOITEM], [999590] [NRO_FACTURA_EXPOITEM], [999873] [CONSIGNATARIO_EXPOITEM], [999961] [PAIS_DESTINO_EXPOITEM], [999875] [CODARTICULO_EXPOITEM], [999900] [OFICIALIZACION_EXPOITEM], [999572] [FECHA_OFICIALIZACION_EXPOITEM], [999668] [ADUANA_EXPOITEM], [999727] [PAIS_ORIGEN_EXPOITEM], [999711] [NCM_EXPOITEM], [999881] [CANTIDAD_DECLARADA_EXPOITEM], [999712] [PRECIO_UNITARIO_EXPOITEM], [999884] [UNIDAD_DECLARADA_EXPOITEM], [999916] [MONTO_FOBDIV_EXPOITEM], [999061] [REINTEGRO_FIJO_EXPOITEM], [999061] [PORC_REINTEGRO_FIJO_EXPOITEM], [999650] [FECHA_CANAL_EXPOITEM], [999650] [FECHA_LIBERACION_EXPOITEM], [999661] [CARPETA_EXPOITEM], [999662] [CARPETA_SELDERIX_EXPOITEM], [993452] [DER_EXPO_ADIC_EXPOITEM] from bdi.[005UYVEXPOITEM]  USE [ITEM EXPORTACION]";
                // In q2 the invoice number keeps only its first seven characters, so "ABCDEFGHIJ"
                // is shown as "ABCDEFG". Values of seven characters or fewer are unchanged. In q1
                // the invoice number is not cut.
                string q2 = "select top 100 [999883] [CARPETA_EXPOITEM], left([999590], 7) [NRO_FACTURA_EXPOITEM], [999873] [CONSIGNATARIO_EXPOITEM], [999961] [PAIS_DESTINO_EXPOITEM], [999875] [CODARTICULO_EXPOITEM], [999900] [OFICIALIZACION_EXPOITEM], [999572] [FECHA_OFICIALIZACION_EXPOITEM], [999668] [ADUANA_EXPOITEM], [999727] [PAIS_ORIGEN_EXPOITEM], [999711] [NCM_EXPOITEM], [999881] [CANTIDAD_DECLARADA_EXPOITEM], [999712] [PRECIO_UNITARIO_EXPOITEM], [999884] [UNIDAD_DECLARADA_EXPOITEM], [999916] [MONTO_FOBDIV_EXPOITEM], [999061] [REINTEGRO_FIJO_EXPOITEM], [999061] [PORC_REINTEGRO_FIJO_EXPOITEM], [999650] [FECHA_CANAL_EXPOITEM], [999650] [FECHA_LIBERACION_EXPOITEM], [999661] [CARPETA_EXPOITEM], [999662] [CARPETA_SELDERIX_EXPOITEM], [993452] [DER_EXPO_ADIC_EXPOITEM] from bdi.[007UYVEXPOITEM] USE [Item Exportacion]";
                DataTable tablaExpoItem = await AccesoDatos.Instancia.ObtenerTablaDesdeConsulta("ProcesoSelderix", "", q1, q2, keynamet1, keynamet2, keynamet3, keynamet4, keynamet5, keynamet6, keynamet7, keynamet8, keynamet9);
                // Bound after the await, on the context the method was started from.
                gridExpoItem.DataSource = tablaExpoItem;
            }
            catch (Exception q)
            {
                MessageBox.Show(q.Message);
            }
#else
            await CargarReporte(gridExpoItem, p => p.SeleccionarReporteExpoItem(dateFechaDesde.Value, dateFechaHasta.Value));
#endif
        }
        /// <summary>
        /// Fills the pending OFLIB stage grid. Errors are shown in a message box and swallowed.
        /// </summary>
        private async Task CargarGrillaOFLIB()
        {
#if SELDERIX_OTRA_VERSION
            try
            {
                string keynamet1 = "t1";
                string keynamet2 = "t2";
                string keynamet3 = "t3";
                string keynamet4 = "t4";
                string keynamet5 = "t5";
                string keynamet6 = "t6";
                string keynamet7 = "t7";
                string keynamet8 = "t8";
                string keynamet9 = "t9";
                string q1 = "select top 100 [999635] [NUMERO_SI_OFLIB], [999731] [CARPETA_OFLIB], [999603] [PROVEEDOR_OFLIB], [999674] [FORWARDER_OFLIB], [999632] [FECHA_ARRIBO_OFLIB], [10679] [FECHA_OFICIALIZACION_OFLIB], [999640] [NRO_OFICIALIZACION_OFLIB], [999965] [DIAS_OFLIB], [999668] [MOTIVO_OFLIB], [999910] [COMENTARIO_OFLIB], [999640] [VIA_OFLIB] from bdi.[005UYOFLIB]  USE [Pendiente OFLIB]";
                // q2 takes NUMERO_SI_OFLIB and CARPETA_OFLIB from other source fields than q1 but
                // keeps the same aliases. Rows from both sources therefore fill the same grid
                // columns.
                string q2 = "select top 100 [15081] [NUMERO_SI_OFLIB], [999527] [CARPETA_OFLIB], [999603] [PROVEEDOR_OFLIB], [999674] [FORWARDER_OFLIB], [999632] [FECHA_ARRIBO_OFLIB], [10679] [FECHA_OFICIALIZACION_OFLIB], [999640] [NRO_OFICIALIZACION_OFLIB], [999965] [DIAS_OFLIB], [999668] [MOTIVO_OFLIB], [999910] [COMENTARIO_OFLIB], [999640] [VIA_OFLIB] from bdi.[007UYOFLIB] USE [PENDIENTE OFLIB]";
                DataTable tablaOFLIB = await AccesoDatos.Instancia.ObtenerTablaDesdeConsulta("ProcesoSelderix", "", q1, q2, keynamet1, keynamet2, keynamet3, keynamet4, keynamet5, keynamet6, keynamet7, keynamet8, keynamet9);
                // The eleven aliases map to the designer columns NumeroSiOFLIB through ViaOFLIB.
                // All of those columns must keep matching DataPropertyName values.
                gridOFLIB.DataSource = tablaOFLIB;
            }
            catch (Exception q)
            {
                MessageBox.Show(q.Message);
            }
#else
            await CargarReporte(gridOFLIB, p => p.SeleccionarReporteOFLIB(dateFechaDesde.Value, dateFechaHasta.Value));
#endif
        }
        /// <summary>
        /// Fills the pending release (LIBEGA) grid. Errors are shown in a message box and
        /// swallowed.
        /// </summary>
        private async Task CargarGrillaLIBEGA()
        {
#if SELDERIX_OTRA_VERSION
            try
            {
                string keynamet1 = "t1";
                string keynamet2 = "t2";
                string keynamet3 = "t3";
                string keynamet4 = "t4";
                string keynamet5 = "t5";
                string keynamet6 = "t6";
                string keynamet7 = "t7";
                string keynamet8 = "t8";
                string keynamet9 = "t9";
                string q1 = "select top 100 [999635] [NUMERO_SI_LIBEGA], [999731] [CARPETA_LIBEGA], [999603] [PROVEEDOR_LIBEGA], [999674] [FORWARDER_LIBEGA], [999632] [FECHA_ARRIBO_LIBEGA], [10679] [FECHA_OFICIALIZACION_LIBEGA], [999650] [FECHA_LIBERACION_LIBEGA], [999965] [DIAS_LIBEGA], [999668] [MOTIVO_LIBEGA], [999910] [COMENTARIO_LIBEGA], [999640] [VIA_LIBEGA] from bdi.[005UYLIBEGA]  USE [Pendiente LIBERACION] ";
                // As with OFLIB, q2 draws the first two aliases from other source fields than q1.
                // The alias names stay the same so both row sets share the grid's columns.
                string q2 = "select top 100 [15081] [NUMERO_SI_LIBEGA], [999527] [CARPETA_LIBEGA], [999603] [PROVEEDOR_LIBEGA], [999674] [FORWARDER_LIBEGA], [999632] [FECHA_ARRIBO_LIBEGA], [10679] [FECHA_OFICIALIZACION_LIBEGA], [999650] [FECHA_LIBERACION_LIBEGA], [999965] [DIAS_LIBEGA], [999668] [MOTIVO_LIBEGA], [999910] [COMENTARIO_LIBEGA], [999640] [VIA_LIBEGA] from bdi.[007UYLIBEGA]  USE [PENDIENTE LIBERACION]";
                DataTable tablaLIBEGA = await AccesoDatos.Instancia.ObtenerTablaDesdeConsulta("ProcesoSelderix", "", q1, q2, keynamet1, keynamet2, keynamet3, keynamet4, keynamet5, keynamet6, keynamet7, keynamet8, keynamet9);
                // gridLIBEGA has AutoGenerateColumns off. Only its designer columns from
                // NumeroSILIBEGA to ViaLIBEGA are filled, and each one is matched by alias name.
                gridLIBEGA.DataSource = tablaLIBEGA;
            }
            catch (Exception q)
            {
                // The message box is shown on whatever thread runs the catch block. When the
                // method is started from the UI thread, that is the UI thread.
                MessageBox.Show(q.Message);
            }
#else
            await CargarReporte(gridLIBEGA, p => p.SeleccionarReporteLIBEGA(dateFechaDesde.Value, dateFechaHasta.Value));
#endif
        }
    }
}

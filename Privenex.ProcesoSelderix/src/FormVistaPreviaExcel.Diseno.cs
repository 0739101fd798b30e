using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Privenex.ControlesPersonalisados;
using Privenex.LibProcesoSelderix;

namespace Privenex.ProcesoSelderix
{
    /// <summary>
    /// Diseno de la pantalla de reportes (los campos declarados en FormVistaPreviaExcel.cs): filtro de
    /// fechas y botones arriba, una pestana por reporte abajo, en el orden que usa tabControl_Selected.
    /// Cada grilla muestra las filas de ProcesoSelderixDA.SeleccionarReporte* del periodo.
    /// </summary>
    public partial class FormVistaPreviaExcel
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            customSplitContainer1 = new CustomSplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, FixedPanel = FixedPanel.Panel1, Name = "customSplitContainer1" };
            flowLayoutPanel1 = new FlowLayoutPanel { Dock = DockStyle.Fill, Name = "flowLayoutPanel1" };
            panel1 = new Panel { Size = new Size(470, 34), Name = "panel1" };
            labelReportes = new Label { Text = "Reportes", Location = new Point(3, 9), AutoSize = true, Font = new Font(Font, FontStyle.Bold), Name = "labelReportes" };
            labelDesde = new Label { Text = "Desde", Location = new Point(80, 9), AutoSize = true, Name = "labelDesde" };
            dateFechaDesde = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(125, 5), Width = 110, Value = DateTime.Today.AddMonths(-1), Name = "dateFechaDesde" };
            labelHasta = new Label { Text = "Hasta", Location = new Point(250, 9), AutoSize = true, Name = "labelHasta" };
            dateFechaHasta = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(295, 5), Width = 110, Value = DateTime.Today.AddDays(1), Name = "dateFechaHasta" };
            panel2 = new Panel { Size = new Size(330, 34), Name = "panel2" };
            btnBuscar = new Button { Text = "Buscar", Location = new Point(3, 5), Width = 75, Name = "btnBuscar" };
            btnExportarExcel = new Button { Text = "Generar Excel", Location = new Point(84, 5), Width = 110, Name = "btnExportarExcel" };
            btnVolver = new Button { Text = "Volver", Location = new Point(200, 5), Width = 75, Name = "btnVolver" };
            tabControl = new TabControl { Dock = DockStyle.Fill, Name = "tabControl" };
            saveFileDialog1 = new SaveFileDialog { Filter = "Archivos Excel|*.xlsx", DefaultExt = "xlsx" };

            panel1.Controls.AddRange(new Control[] { labelReportes, labelDesde, dateFechaDesde, labelHasta, dateFechaHasta });
            panel2.Controls.AddRange(new Control[] { btnBuscar, btnExportarExcel, btnVolver });
            flowLayoutPanel1.Controls.AddRange(new Control[] { panel1, panel2 });
            customSplitContainer1.Panel1.Controls.Add(flowLayoutPanel1);
            customSplitContainer1.Panel2.Controls.Add(tabControl);

            Grilla(tabDiarioExpo = new TabPage(), "tabDiarioExpo", "Diario Expo", gridDiarioExpo = new DataGridView(), "gridDiarioExpo",
                NroFacturaDiarioExpo = Columna("NroFacturaDiarioExpo", "Nro Factura", "NroFactura"),
                NroExpoSelderixDiarioExpo = Columna("NroExpoSelderixDiarioExpo", "Nro Expo Selderix", "NroDocumento"),
                FechaFacturaDiarioExpo = Columna("FechaFacturaDiarioExpo", "Fecha Factura", "FechaFactura"),
                ConsignatarioDiarioExpo = Columna("ConsignatarioDiarioExpo", "Consignatario", "Consignatario"),
                PaisDestinoDiarioExpo = Columna("PaisDestinoDiarioExpo", "Pais Destino", "PaisDestino"),
                MedioTransporteDiarioExpo = Columna("MedioTransporteDiarioExpo", "Medio Transporte", "MedioTransporte"),
                TransportistaDiarioExpo = Columna("TransportistaDiarioExpo", "Transportista", "Transportista"),
                AgenteTransporteDiarioExpo = Columna("AgenteTransporteDiarioExpo", "Agente Transporte", "AgenteTransporte"),
                CertificadoOrigenDiarioExpo = Columna("CertificadoOrigenDiarioExpo", "Certificado Origen", "CertificadoOrigen"),
                IntervencionDiarioExpo = Columna("IntervencionDiarioExpo", "Intervencion", "Intervencion"),
                CertificadoGastosDiarioExpo = Columna("CertificadoGastosDiarioExpo", "Certificado Gastos", "CertificacionGastos"),
                CourierDiarioExpo = Columna("CourierDiarioExpo", "Courier", "Courier"),
                DepositoFiscalDiarioExpo = Columna("DepositoFiscalDiarioExpo", "Deposito Fiscal", "DepositoFiscal"),
                AduanaSalidaDiarioExpo = Columna("AduanaSalidaDiarioExpo", "Aduana Salida", "AduanaSalida"),
                NroOficializacionDiarioExpo = Columna("NroOficializacionDiarioExpo", "Nro Oficializacion", "NroOficializacion"),
                FechaOficializacionDiarioExpo = Columna("FechaOficializacionDiarioExpo", "Fecha Oficializacion", "FechaOficializacion"),
                LeadTimeOficializacionAFactura = Columna("LeadTimeOficializacionAFactura", "Lead Time Oficializacion A Factura", "LeadTimeOficializacionAFactura"),
                BultosDiarioOfic = Columna("BultosDiarioOfic", "Bultos", "Bultos"),
                PesoBrutoDiarioOfic = Columna("PesoBrutoDiarioOfic", "Peso Bruto", "PesoBruto"),
                VolumenDiarioOfic = Columna("VolumenDiarioOfic", "Volumen", "Volumen"),
                CantidadUnidadesDiarioOfic = Columna("CantidadUnidadesDiarioOfic", "Cantidad Unidades", "CantidadUnidades"),
                ValorFacturaDiarioOfic = Columna("ValorFacturaDiarioOfic", "Valor Factura", "ValorFactura"),
                DivisaFacturaDiarioOfic = Columna("DivisaFacturaDiarioOfic", "Divisa Factura", "DivisaFactura"),
                CondicionVentaDiarioOfic = Columna("CondicionVentaDiarioOfic", "Condicion Venta", "CondicionVenta"),
                BaseImpDiarioExpo = Columna("BaseImpDiarioExpo", "Base Imp", "BaseImponible"),
                ValorLiqDiarioExpo = Columna("ValorLiqDiarioExpo", "Valor Liq", "ValorLiquidacion"),
                DiferenciaFCPEDiarioExpo = Columna("DiferenciaFCPEDiarioExpo", "Diferencia FCPE", "DiferenciaFCPE"),
                TipoCambioDiarioExpo = Columna("TipoCambioDiarioExpo", "Tipo Cambio", "TipoCambio"),
                CanalDiarioExpo = Columna("CanalDiarioExpo", "Canal", "Canal"),
                FechaLiberacionDiarioExpo = Columna("FechaLiberacionDiarioExpo", "Fecha Liberacion", "FechaLiberacion"),
                LeadTimeLiberacionAOficializacion = Columna("LeadTimeLiberacionAOficializacion", "Lead Time Liberacion A Oficializacion", "LeadTimeLiberacionAOficializacion"),
                FechaCumplidoDiarioOfic = Columna("FechaCumplidoDiarioOfic", "Fecha Cumplido", "FechaCumplido"),
                GastosJBADiarioExpo = Columna("GastosJBADiarioExpo", "Gastos JBA", "GastosDORNENIA"),
                EstadoReintegroDiarioExpo = Columna("EstadoReintegroDiarioExpo", "Estado Reintegro", "EstadoReintegro"),
                ReintegrosDiarioExpo = Columna("ReintegrosDiarioExpo", "Reintegros", "Reintegros"),
                AccionRequeridaDiarioExpo = Columna("AccionRequeridaDiarioExpo", "Accion Requerida", "AccionRequerida"),
                FechaDevolucionDiarioExpo = Columna("FechaDevolucionDiarioExpo", "Fecha Devolucion", "FechaDevolucion"),
                FechaReintegroPagoDiarioExpo = Columna("FechaReintegroPagoDiarioExpo", "Fecha Reintegro Pago", "FechaReintegroPago"),
                MontoPagoDiarioExpo = Columna("MontoPagoDiarioExpo", "Monto Pago", "MontoPago"),
                MultasDiarioExpo = Columna("MultasDiarioExpo", "Multas", "Multas"),
                NroSIGEADiarioExpo = Columna("NroSIGEADiarioExpo", "Nro SIGEA", "NroSIGEA"),
                MontoMultaDiarioExpo = Columna("MontoMultaDiarioExpo", "Monto Multa", "MontoMulta"),
                FechaPagoMultaDiarioExpo = Columna("FechaPagoMultaDiarioExpo", "Fecha Pago Multa", "FechaPagoMulta"),
                CarpetaDiarioExpo = Columna("CarpetaDiarioExpo", "Carpeta", "Carpeta"),
                DocumentoTransporteDiarioExpo = Columna("DocumentoTransporteDiarioExpo", "Documento Transporte", "DocumentoTransporte"),
                MotivoDenunciaDiarioExpo = Columna("MotivoDenunciaDiarioExpo", "Motivo Denuncia", "MotivoDenuncia"),
                DerExpoAdicDiarioExpo = Columna("DerExpoAdicDiarioExpo", "Der Expo Adic", "DerExpoAdic"));
            Grilla(tabExpoPorItem = new TabPage(), "tabExpoPorItem", "Expo por Item", gridExpoItem = new DataGridView(), "gridExpoItem",
                ConsignatarioExpoItem = Columna("ConsignatarioExpoItem", "Consignatario", "Consignatario"),
                PaisDestinoExpoItem = Columna("PaisDestinoExpoItem", "Pais Destino", "PaisDestino"),
                NroFacturaExpoItem = Columna("NroFacturaExpoItem", "Nro Factura", "NroFactura"),
                FechaFacturaExpoItem = Columna("FechaFacturaExpoItem", "Fecha Factura", "FechaFactura"),
                CodArticuloExpoItem = Columna("CodArticuloExpoItem", "Cod Articulo", "CodArticulo"),
                OficializacionExpoItem = Columna("OficializacionExpoItem", "Oficializacion", "Oficializacion"),
                FechaOficializacionExpoItem = Columna("FechaOficializacionExpoItem", "Fecha Oficializacion", "FechaOficializacion"),
                AduanaExpoItem = Columna("AduanaExpoItem", "Aduana", "Aduana"),
                PaisOrigenExpoItem = Columna("PaisOrigenExpoItem", "Pais Origen", "PaisOrigen"),
                NcmExpoItem = Columna("NcmExpoItem", "Ncm", "PosicionArancelaria"),
                CantidadDeclaradaExpoItem = Columna("CantidadDeclaradaExpoItem", "Cantidad Declarada", "CantidadDeclarada"),
                PrecioUnitarioExpoItem = Columna("PrecioUnitarioExpoItem", "Precio Unitario", "PrecioUnitario"),
                UnidadDeclaradaExpoItem = Columna("UnidadDeclaradaExpoItem", "Unidad Declarada", "UnidadDeclarada"),
                MontoFobDivExpoItem = Columna("MontoFobDivExpoItem", "Monto Fob Div", "MontoFobDiv"),
                ReintegroFijoExpoItem = Columna("ReintegroFijoExpoItem", "Reintegro Fijo", "ReintegroFijo"),
                PorcReintegroFijoExpoItem = Columna("PorcReintegroFijoExpoItem", "Porc Reintegro Fijo", "PorcReintegroFijo"),
                CanalExpoItem = Columna("CanalExpoItem", "Canal", "Canal"),
                FechaCanalExpoItem = Columna("FechaCanalExpoItem", "Fecha Canal", "FechaCanal"),
                FechaLiberacionExpoItem = Columna("FechaLiberacionExpoItem", "Fecha Liberacion", "FechaLiberacion"),
                CarpetaExpoItem = Columna("CarpetaExpoItem", "Carpeta", "Carpeta"),
                CarpetaSelderixExpoItem = Columna("CarpetaSelderixExpoItem", "Carpeta Selderix", "CarpetaSelderix"),
                DerExpoAdicExpoItem = Columna("DerExpoAdicExpoItem", "Der Expo Adic", "DerExpoAdic"));
            Grilla(tabImpoItem = new TabPage(), "tabImpoItem", "Impo por Item", gridImpoItem = new DataGridView(), "gridImpoItem",
                CarpetaImpoItem = Columna("CarpetaImpoItem", "Carpeta", "Carpeta"),
                FechaOficImpoItem = Columna("FechaOficImpoItem", "Fecha Ofic", "FechaOficializacion"),
                DespachoImpoItem = Columna("DespachoImpoItem", "Despacho", "Despacho"),
                AduanaImpoItem = Columna("AduanaImpoItem", "Aduana", "Aduana"),
                SIMIImpoItem = Columna("SIMIImpoItem", "SIMI", "SIMI"),
                ProveedorImpoItem = Columna("ProveedorImpoItem", "Proveedor", "Proveedor"),
                PaisProcedenciaImpoItem = Columna("PaisProcedenciaImpoItem", "Pais Procedencia", "PaisProcedencia"),
                CodArticuloImpoItem = Columna("CodArticuloImpoItem", "Cod Articulo", "CodArticulo"),
                PaisOrigenImpoItem = Columna("PaisOrigenImpoItem", "Pais Origen", "PaisOrigen"),
                NcmImpoItem = Columna("NcmImpoItem", "Ncm", "PosicionArancelaria"),
                CantidadDeclaradaImpoItem = Columna("CantidadDeclaradaImpoItem", "Cantidad Declarada", "CantidadDeclarada"),
                UnidadDeclaradaImpoItem = Columna("UnidadDeclaradaImpoItem", "Unidad Declarada", "UnidadDeclarada"),
                MontoFobDivImpoItem = Columna("MontoFobDivImpoItem", "Monto Fob Div", "MontoFobDiv"),
                MontoFobDolImpoItem = Columna("MontoFobDolImpoItem", "Monto Fob Dol", "MontoFobDol"),
                MontoFleteImpoItem = Columna("MontoFleteImpoItem", "Monto Flete", "MontoFlete"),
                DerImpoImpoItem = Columna("DerImpoImpoItem", "Der Impo", "DerImportacion"),
                PorcDerImpoImpoItem = Columna("PorcDerImpoImpoItem", "Porc Der Impo", "PorcDerImportacion"),
                TasaEstadisticaImpoItem = Columna("TasaEstadisticaImpoItem", "Tasa Estadistica", "TasaEstadistica"),
                PorcTasaEstadisticaImpoItem = Columna("PorcTasaEstadisticaImpoItem", "Porc Tasa Estadistica", "PorcTasaEstadistica"),
                IvaImpoItem = Columna("IvaImpoItem", "Iva", "Iva"),
                IvaAdicImpoItem = Columna("IvaAdicImpoItem", "Iva Adic", "IvaAdicional"),
                ImpGananciasImpoItem = Columna("ImpGananciasImpoItem", "Imp Ganancias", "ImpGanancias"),
                IngBrutosImpoItem = Columna("IngBrutosImpoItem", "Ing Brutos", "IngresosBrutos"),
                ColCombustLiqImpoItem = Columna("ColCombustLiqImpoItem", "Col Combust Liq", "CombustLiquidos"),
                ColCombustLiqL246992ImpoItem = Columna("ColCombustLiqL246992ImpoItem", "Col Combust Liq L246992", "CombustLiquidosL246992"),
                ColImpDioxidoCarbonoImpoItem = Columna("ColImpDioxidoCarbonoImpoItem", "Col Imp Dioxido Carbono", "ImpDioxidoCarbono"),
                FechaEntregaImpoItem = Columna("FechaEntregaImpoItem", "Fecha Entrega", "FechaEntrega"),
                FechaLiberacionImpoItem = Columna("FechaLiberacionImpoItem", "Fecha Liberacion", "FechaLiberacion"),
                CarpetaSelderixImpoItem = Columna("CarpetaSelderixImpoItem", "Carpeta Selderix", "CarpetaSelderix"));
            Grilla(tabImpoCarpeta = new TabPage(), "tabImpoCarpeta", "Impo por Carpeta", gridImpoCarpeta = new DataGridView(), "gridImpoCarpeta",
                CarpetaImpoCarpeta = Columna("CarpetaImpoCarpeta", "Carpeta", "Carpeta"),
                EstadoImpoCarpeta = Columna("EstadoImpoCarpeta", "Estado", "Estado"),
                FechaOficImpoCarpeta = Columna("FechaOficImpoCarpeta", "Fecha Ofic", "FechaOficializacion"),
                DespachoImpoCarpeta = Columna("DespachoImpoCarpeta", "Despacho", "Despacho"),
                AduanaImpoCarpeta = Columna("AduanaImpoCarpeta", "Aduana", "Aduana"),
                SIMIImpoCarpeta = Columna("SIMIImpoCarpeta", "SIMI", "SIMI"),
                ProveedorImpoCarpeta = Columna("ProveedorImpoCarpeta", "Proveedor", "Proveedor"),
                PaisProcedenciaImpoCarpeta = Columna("PaisProcedenciaImpoCarpeta", "Pais Procedencia", "PaisProcedencia"),
                AjusteIncluirImpoCarpeta = Columna("AjusteIncluirImpoCarpeta", "Ajuste Incluir", "AjusteIncluir"),
                AjusteDeducirImpoCarpeta = Columna("AjusteDeducirImpoCarpeta", "Ajuste Deducir", "AjusteDeducir"),
                FechaArriboImpoCarpeta = Columna("FechaArriboImpoCarpeta", "Fecha Arribo", "FechaArribo"),
                TotalBultosImpoCarpeta = Columna("TotalBultosImpoCarpeta", "Total Bultos", "TotalBultos"),
                PesoBrutoImpoCarpeta = Columna("PesoBrutoImpoCarpeta", "Peso Bruto", "PesoBruto"),
                PesoGuiaImpoCarpeta = Columna("PesoGuiaImpoCarpeta", "Peso Guia", "PesoGuia"),
                VolumenImpoCarpeta = Columna("VolumenImpoCarpeta", "Volumen", "Volumen"),
                CondicionVentaImpoCarpeta = Columna("CondicionVentaImpoCarpeta", "Condicion Venta", "CondicionVenta"),
                MontoFobImpoCarpeta = Columna("MontoFobImpoCarpeta", "Monto Fob", "MontoFob"),
                DivisaFobImpoCarpeta = Columna("DivisaFobImpoCarpeta", "Divisa Fob", "DivisaFob"),
                BaseImpImpoCarpeta = Columna("BaseImpImpoCarpeta", "Base Imp", "BaseImponible"),
                MontoFleteImpoCarpeta = Columna("MontoFleteImpoCarpeta", "Monto Flete", "MontoFlete"),
                DivisaFleteImpoCarpeta = Columna("DivisaFleteImpoCarpeta", "Divisa Flete", "DivisaFlete"),
                MontoSeguroImpoCarpeta = Columna("MontoSeguroImpoCarpeta", "Monto Seguro", "MontoSeguro"),
                DivisaSeguroImpoCarpeta = Columna("DivisaSeguroImpoCarpeta", "Divisa Seguro", "DivisaSeguro"),
                DerImpoImpoCarpeta = Columna("DerImpoImpoCarpeta", "Der Impo", "DerImportacion"),
                TasaEstadisticaImpoCarpeta = Columna("TasaEstadisticaImpoCarpeta", "Tasa Estadistica", "TasaEstadistica"),
                IvaImpoCarpeta = Columna("IvaImpoCarpeta", "Iva", "Iva"),
                IvaAdicImpoCarpeta = Columna("IvaAdicImpoCarpeta", "Iva Adic", "IvaAdic"),
                ImpGananciasImpoCarpeta = Columna("ImpGananciasImpoCarpeta", "Imp Ganancias", "ImpGanancias"),
                SimImpoCarpeta = Columna("SimImpoCarpeta", "Sim", "Sim"),
                IngBrutosImpoCarpeta = Columna("IngBrutosImpoCarpeta", "Ing Brutos", "IngBrutos"),
                ColCombustLiqImpoCarpeta = Columna("ColCombustLiqImpoCarpeta", "Col Combust Liq", "CombustLiquidos"),
                ColCombustLiqL224992ImpoCarpeta = Columna("ColCombustLiqL224992ImpoCarpeta", "Col Combust Liq L224992", "CombustLiquidosL246992"),
                ColImpDioxidoCarbonoImpoCarpeta = Columna("ColImpDioxidoCarbonoImpoCarpeta", "Col Imp Dioxido Carbono", "ImpDioxidoCarbono"),
                AntImpGanExpo = Columna("AntImpGanExpo", "Ant Imp Gan Expo", "AntImpGanExpo"),
                CanalImpoCarpeta = Columna("CanalImpoCarpeta", "Canal", "Canal"),
                FechaLiberacionImpoCarpeta = Columna("FechaLiberacionImpoCarpeta", "Fecha Liberacion", "FechaLiberacion"),
                GastosCuentaYOrden = Columna("GastosCuentaYOrden", "Gastos Cuenta YOrden", "GastosCuentaYOrden"),
                Honorarios = Columna("Honorarios", "Honorarios", "Honorarios"),
                FechaEntregaImpoCarpeta = Columna("FechaEntregaImpoCarpeta", "Fecha Entrega", "FechaEntrega"),
                CarpetaSelderixImpoCarpeta = Columna("CarpetaSelderixImpoCarpeta", "Carpeta Selderix", "CarpetaSelderix"),
                NroFacturaImpoCarpeta = Columna("NroFacturaImpoCarpeta", "Nro Factura", "NroFactura"));
            Grilla(tabStatusSIMI = new TabPage(), "tabStatusSIMI", "Status SIMI", gridStatusSIMI = new DataGridView(), "gridStatusSIMI",
                CarpetaStatus = Columna("CarpetaStatus", "Carpeta", "Carpeta"),
                ReferenciaSelderixStatus = Columna("ReferenciaSelderixStatus", "Referencia Selderix", "ReferenciaSelderix"),
                SYDELIAStatus = Columna("SYDELIAStatus", "SYDELIA", "SYDELIA"),
                ModoStatus = Columna("ModoStatus", "Modo", "Modo"),
                AduanaStatus = Columna("AduanaStatus", "Aduana", "Aduana"),
                OrdenCompraStatus = Columna("OrdenCompraStatus", "Orden Compra", "OrdenCompra"),
                ProveedorStatus = Columna("ProveedorStatus", "Proveedor", "Proveedor"),
                FechaRecepcionXMLStatus = Columna("FechaRecepcionXMLStatus", "Fecha Recepcion XML", "FechaRecepcionXML"),
                FechaOficializacionStatus = Columna("FechaOficializacionStatus", "Fecha Oficializacion", "FechaOficializacion"),
                NroOficializacionStatus = Columna("NroOficializacionStatus", "Nro Oficializacion", "NroOficializacion"));
            Grilla(tabATAOF = new TabPage(), "tabATAOF", "ATA-OF", gridATAOF = new DataGridView(), "gridATAOF",
                NumeroSiATAOF = Columna("NumeroSiATAOF", "Numero Si", "NumeroSi"),
                CarpetaATAOF = Columna("CarpetaATAOF", "Carpeta", "Carpeta"),
                ProveedorATAOF = Columna("ProveedorATAOF", "Proveedor", "Proveedor"),
                ForwarderATAOF = Columna("ForwarderATAOF", "Forwarder", "Forwarder"),
                FechaArriboATAOF = Columna("FechaArriboATAOF", "Fecha Arribo", "FechaArribo"),
                DiasATAOF = Columna("DiasATAOF", "Dias", "Dias"),
                MotivoATAOF = Columna("MotivoATAOF", "Motivo", "Motivo"),
                ComentarioATAOF = Columna("ComentarioATAOF", "Comentario", "Comentario"),
                ViaATAOF = Columna("ViaATAOF", "Via", "Via"));
            Grilla(tabOFLIB = new TabPage(), "tabOFLIB", "OF-LIB", gridOFLIB = new DataGridView(), "gridOFLIB",
                NumeroSiOFLIB = Columna("NumeroSiOFLIB", "Numero Si", "NumeroSi"),
                CarpetaOFLIB = Columna("CarpetaOFLIB", "Carpeta", "Carpeta"),
                ProveedorOFLIB = Columna("ProveedorOFLIB", "Proveedor", "Proveedor"),
                ForwarderOFLIB = Columna("ForwarderOFLIB", "Forwarder", "Forwarder"),
                FechaArriboOFLIB = Columna("FechaArriboOFLIB", "Fecha Arribo", "FechaArribo"),
                FechaOficializacionOfLib = Columna("FechaOficializacionOfLib", "Fecha Oficializacion", "FechaOficializacion"),
                NroOficializacionOFLIB = Columna("NroOficializacionOFLIB", "Nro Oficializacion", "Despacho"),
                DiasOFLIB = Columna("DiasOFLIB", "Dias", "Dias"),
                MotivoOFLIB = Columna("MotivoOFLIB", "Motivo", "Motivo"),
                ComentarioOFLIB = Columna("ComentarioOFLIB", "Comentario", "Comentario"),
                ViaOFLIB = Columna("ViaOFLIB", "Via", "Via"));
            Grilla(tabLIBEGA = new TabPage(), "tabLIBEGA", "LIB-EGA", gridLIBEGA = new DataGridView(), "gridLIBEGA",
                NumeroSILIBEGA = Columna("NumeroSILIBEGA", "Numero SI", "NumeroSi"),
                CarpetaLIBEGA = Columna("CarpetaLIBEGA", "Carpeta", "Carpeta"),
                ProveedorLIBEGA = Columna("ProveedorLIBEGA", "Proveedor", "Proveedor"),
                ForwarderLIBEGA = Columna("ForwarderLIBEGA", "Forwarder", "Forwarder"),
                FechaArriboLIBEGA = Columna("FechaArriboLIBEGA", "Fecha Arribo", "FechaArribo"),
                FechaOficializacionLIBEGA = Columna("FechaOficializacionLIBEGA", "Fecha Oficializacion", "FechaOficializacion"),
                FechaLiberacionLIBEGA = Columna("FechaLiberacionLIBEGA", "Fecha Liberacion", "FechaLiberacion"),
                DiasLIBEGA = Columna("DiasLIBEGA", "Dias", "Dias"),
                MotivoLIBEGA = Columna("MotivoLIBEGA", "Motivo", "Motivo"),
                ComentarioLIBEGA = Columna("ComentarioLIBEGA", "Comentario", "Comentario"),
                ViaLIBEGA = Columna("ViaLIBEGA", "Via", "Via"));
            Grilla(tabEntregado = new TabPage(), "tabEntregado", "Entregadas", gridEntregado = new DataGridView(), "gridEntregado",
                NumeroSiEntregado = Columna("NumeroSiEntregado", "Numero Si", "NumeroSi"),
                CarpetaEntregado = Columna("CarpetaEntregado", "Carpeta", "Carpeta"),
                ProveedorEntregado = Columna("ProveedorEntregado", "Proveedor", "Proveedor"),
                ForwarderEntregado = Columna("ForwarderEntregado", "Forwarder", "Forwarder"),
                FechaArriboEntregado = Columna("FechaArriboEntregado", "Fecha Arribo", "FechaArribo"),
                FechaOficializacionEntregado = Columna("FechaOficializacionEntregado", "Fecha Oficializacion", "FechaOficializacion"),
                FechaLiberacionEntregado = Columna("FechaLiberacionEntregado", "Fecha Liberacion", "FechaLiberacion"),
                FechaEntregado = Columna("FechaEntregado", "Fecha", "FechaEntregado"),
                DiasEntregado = Columna("DiasEntregado", "Dias", "Dias"),
                MotivoEntregado = Columna("MotivoEntregado", "Motivo", "Motivo"),
                ComentarioEntregado = Columna("ComentarioEntregado", "Comentario", "Comentario"),
                ViaEntregado = Columna("ViaEntregado", "Via", "Via"));
            Grilla(tabIntervenciones = new TabPage(), "tabIntervenciones", "Intervenciones", gridIntervenciones = new DataGridView(), "gridIntervenciones",
                CarpetaInt = Columna("CarpetaInt", "Carpeta", "Carpeta"),
                ModoInt = Columna("ModoInt", "Modo", "Modo"),
                TipoInt = Columna("TipoInt", "Tipo", "Tipo"),
                FechaSolicitudVEPInt = Columna("FechaSolicitudVEPInt", "Fecha Solicitud VEP", "FechaSolicitudVEP"),
                NroVEPInt = Columna("NroVEPInt", "Nro VEP", "NroVEP"),
                FechaEnvioVEPInt = Columna("FechaEnvioVEPInt", "Fecha Envio VEP", "FechaEnvioVEP"),
                FechaPresentacionInt = Columna("FechaPresentacionInt", "Fecha Presentacion", "FechaPresentacion"),
                FechaLiberacionInt = Columna("FechaLiberacionInt", "Fecha Liberacion", "FechaLiberacion"));
            Grilla(tabVEP = new TabPage(), "tabVEP", "Sub Cuenta Rensatix", gridVEP = new DataGridView(), "gridVEP",
                InternoVEP = Columna("InternoVEP", "Interno", "Interno"),
                NroBoletaVEP = Columna("NroBoletaVEP", "Nro Boleta", "NroBoleta"),
                FechaOficializacionVEP = Columna("FechaOficializacionVEP", "Fecha Oficializacion", "FechaOficializacion"),
                DespachoVEP = Columna("DespachoVEP", "Despacho", "Despacho"),
                CarpetaSelderixVEP = Columna("CarpetaSelderixVEP", "Carpeta Selderix", "CarpetaSelderix"),
                TipoOperacionVEP = Columna("TipoOperacionVEP", "Tipo Operacion", "TipoOperacion"),
                PaisVEP = Columna("PaisVEP", "Pais", "Pais"),
                MontoVEP = Columna("MontoVEP", "Monto", "Monto"),
                ObservacionesVEP = Columna("ObservacionesVEP", "Observaciones", "Observaciones"));
            Grilla(tabExtrazona = new TabPage(), "tabExtrazona", "Extrazona", gridExtrazona = new DataGridView(), "gridExtrazona",
                InternoExtrazona = Columna("InternoExtrazona", "Interno", "Interno"),
                ProveedorExtrazona = Columna("ProveedorExtrazona", "Proveedor", "Proveedor"),
                PaisOrigenExtrazona = Columna("PaisOrigenExtrazona", "Pais Origen", "PaisOrigen"),
                ForwarderExtrazona = Columna("ForwarderExtrazona", "Forwarder", "Forwarder"),
                BaseImponibleExtrazona = Columna("BaseImponibleExtrazona", "Base Imponible", "BaseImponible"),
                MontoExtrazona = Columna("MontoExtrazona", "Monto", "Monto"),
                PorcentajeExtrazona = Columna("PorcentajeExtrazona", "Porcentaje", "Porcentaje"),
                MotivoExtrazona = Columna("MotivoExtrazona", "Motivo", "Motivo"),
                ComentarioExtrazona = Columna("ComentarioExtrazona", "Comentario", "Comentario"));
            Grilla(tabReqFondos = new TabPage(), "tabReqFondos", "Req. de Fondos", gridReqFondos = new DataGridView(), "gridReqFondos",
                CarpetaReqFondos = Columna("CarpetaReqFondos", "Carpeta", "Carpeta"),
                ProveedorReqFondos = Columna("ProveedorReqFondos", "Proveedor", "Proveedor"),
                PaisProcedenciaReqFondos = Columna("PaisProcedenciaReqFondos", "Pais Procedencia", "PaisProcedencia"),
                ForwarderReqFondos = Columna("ForwarderReqFondos", "Forwarder", "Forwarder"),
                BaseImponibleReqFondos = Columna("BaseImponibleReqFondos", "Base Imponible", "BaseImponible"),
                DerImpoReqFondos = Columna("DerImpoReqFondos", "Der Impo", "DerImpo"),
                CoeficienteReqFondos = Columna("CoeficienteReqFondos", "Coeficiente", "Coeficiente"),
                FechaOficReqFondos = Columna("FechaOficReqFondos", "Fecha Ofic", "FechaOficPrevista"));

            btnBuscar.Click += btnBuscar_Click;
            btnVolver.Click += btnVolver_Click;
            btnExportarExcel.Click += btnGenerarIntervenciones_Click;
            tabControl.Selected += tabControl_Selected;
            gridDiarioExpo.DoubleClick += gridDiarioExpo_DoubleClick;
            gridImpoCarpeta.CellDoubleClick += gridImpoCarpeta_CellDoubleClick;
            gridStatusSIMI.CellDoubleClick += gridStatusSIMI_CellDoubleClick;
            gridATAOF.DoubleClick += gridATAOF_DoubleClick;
            gridOFLIB.DoubleClick += gridOFLIB_DoubleClick;
            gridLIBEGA.DoubleClick += gridLIBEGA_DoubleClick;
            gridEntregado.DoubleClick += gridEntregado_DoubleClick;
            gridVEP.CellDoubleClick += gridVEP_CellDoubleClick;
            gridExtrazona.DoubleClick += gridExtrazona_DoubleClick;
            gridReqFondos.DoubleClick += gridReqFondos_DoubleClick;

            Controls.Add(customSplitContainer1);
            Name = "FormVistaPreviaExcel";
            Size = new Size(834, 461);
            customSplitContainer1.SplitterDistance = 42;
        }

        private void Grilla(TabPage tab, string nombreTab, string texto, DataGridView grid, string nombreGrid, params DataGridViewColumn[] columnas)
        {
            tab.Name = nombreTab;
            tab.Text = texto;
            grid.Name = nombreGrid;
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.Columns.AddRange(columnas);
            tab.Controls.Add(grid);
            tabControl.TabPages.Add(tab);
        }

        private static DataGridViewTextBoxColumn Columna(string nombre, string titulo, string propiedad)
        {
            return new DataGridViewTextBoxColumn { Name = nombre, HeaderText = titulo, DataPropertyName = propiedad };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void LlamarEventoVolver()
        {
            if (EventoVolver != null)
                EventoVolver(this, EventArgs.Empty);
        }

        private void btnVolver_Click(object sender, EventArgs e)
        {
            LlamarEventoVolver();
        }

        /// <summary>
        /// Vuelve a cargar la grilla de la pestana visible con las fechas elegidas.
        /// </summary>
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            tabControl_Selected(sender, null);
        }

        private async Task CargarGrillaEntregado()
        {
            await CargarReporte(gridEntregado, p => p.SeleccionarReporteEntregado(null, dateFechaDesde.Value, dateFechaHasta.Value));
        }

        private async Task CargarGrillaReqFondos()
        {
            await CargarReporte(gridReqFondos, p => p.SeleccionarReporteReqFondos(dateFechaDesde.Value, dateFechaHasta.Value));
        }

        private async Task CargarGrillaIntervenciones()
        {
            await CargarReporte(gridIntervenciones, p => p.SeleccionarReporteIntervenciones(dateFechaDesde.Value, dateFechaHasta.Value));
        }

        /// <summary>
        /// Mismo flujo que CargarReporteVEP (FormVistaPreviaExcel.CargarReportes.cs) para cualquier reporte: la
        /// consulta corre fuera del hilo de la pantalla y un error se registra, se muestra y deja la
        /// grilla vacia.
        /// </summary>
        private async Task CargarReporte<T>(DataGridView grid, Func<ProcesoSelderixDA, List<T>> consulta)
        {
            ProgressDialog progreso = new ProgressDialog("Espere mientras se cargan los reportes...", FormStartPosition.CenterScreen);
            progreso.SetIndeterminado(true);
            grid.DataSource = await TaskEx.Run(() =>
            {
                this.BeginInvoke(new Action(() => progreso.ShowDialog()));
                try
                {
                    using (ProcesoSelderixDA proceso = new ProcesoSelderixDA())
                    {
                        return consulta(proceso);
                    }
                }
                catch (Exception ex)
                {
                    Program.log.Error("Hubo un error al cargar los reportes", ex);
                    MessageBoxConTextbox.Mostrar("Hubo un error al cargar los reportes", ex.Message, "Error", MessageBoxIcon.Error);
                    return null;
                }
            });
            progreso.Close();
        }
    }
}

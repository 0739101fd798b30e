using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Diseñador de CaratulaForm (falta en el proyecto): crea los controles que usa el código, cada uno con el nombre de
    /// su campo (CargarCamposSubregimen los habilita por nombre), los ordena en filas dentro de las cuatro pestañas y
    /// conecta sus manejadores. Los rótulos y paneles de diseño que el código no usa no se crean.
    /// </summary>
    public partial class CaratulaForm
    {
        private void InitializeComponent()
        {
            components = new Container();
            errorProvider1 = new ErrorProvider(components) { ContainerControl = this };
            titulo1 = new Titulo { Dock = DockStyle.Top, TextoTitulo = "Carátula" };
            tabControl1 = new TabControl { Name = nameof(tabControl1), Dock = DockStyle.Fill };
            tabPageDatos = new TabPage("Datos") { Name = nameof(tabPageDatos) };
            tabPageDatosGenerales = new TabPage("Datos generales") { Name = nameof(tabPageDatosGenerales) };
            tabPageFacturas = new TabPage("Facturas") { Name = nameof(tabPageFacturas) };
            tabPageInfComp = new TabPage("Información complementaria") { Name = nameof(tabPageInfComp) };
            tabControl1.TabPages.AddRange(new[] { tabPageDatos, tabPageDatosGenerales, tabPageFacturas, tabPageInfComp });

            // Pestaña Datos
            txtSubregimen = Txt(nameof(txtSubregimen), 80); lblSubregimen = Lbl(nameof(lblSubregimen));
            txtAduana = Txt(nameof(txtAduana), 60); lblAduana = Lbl(nameof(lblAduana));
            txtAduanaSalida = Txt(nameof(txtAduanaSalida), 60); lblAduanaSalida = Lbl(nameof(lblAduanaSalida));
            txtCuitDespachante = Txt(nameof(txtCuitDespachante)); txtNombreDespachante = Txt(nameof(txtNombreDespachante), 260, true);
            txtCuitImpoExpo = Txt(nameof(txtCuitImpoExpo)); txtNombreImpoExpo = Txt(nameof(txtNombreImpoExpo), 260, true);
            txtCodigoVendedor = Txt(nameof(txtCodigoVendedor)); txtNombreVendedor = Txt(nameof(txtNombreVendedor), 260, true);
            txtAnexo = Txt(nameof(txtAnexo));
            txtPaisDestinoCaratula = Txt(nameof(txtPaisDestinoCaratula), 60); lblPaisDestino = Lbl(nameof(lblPaisDestino));
            txtPaisFacturacion = Txt(nameof(txtPaisFacturacion), 60); lblPaisFacturacion = Lbl(nameof(lblPaisFacturacion));
            txtIdExterno = Txt(nameof(txtIdExterno), 200);
            txtMontoFob = Txt(nameof(txtMontoFob)); txtMonedaFob = Txt(nameof(txtMonedaFob), 50); txtPaseFob = Txt(nameof(txtPaseFob)); txtDolaresFob = Txt(nameof(txtDolaresFob), 100, true);
            txtMontoFlete = Txt(nameof(txtMontoFlete)); txtMonedaFlete = Txt(nameof(txtMonedaFlete), 50); txtPaseFlete = Txt(nameof(txtPaseFlete)); txtDolaresFlete = Txt(nameof(txtDolaresFlete), 100, true);
            txtMontoSeguro = Txt(nameof(txtMontoSeguro)); txtMonedaSeguro = Txt(nameof(txtMonedaSeguro), 50); txtPaseSeguro = Txt(nameof(txtPaseSeguro)); txtDolaresSeguro = Txt(nameof(txtDolaresSeguro), 100, true);
            txtPorcentajeSeguro = Txt(nameof(txtPorcentajeSeguro), 60);
            txtTipoCambioDolar = Txt(nameof(txtTipoCambioDolar));
            btnTipoCambio = new CustomButton { Name = nameof(btnTipoCambio), Text = "Tipos de cambio AFIP", AutoSize = true };
            txtGastosAnterioresFob = Txt(nameof(txtGastosAnterioresFob)); txtGastosPosterioresFob = Txt(nameof(txtGastosPosterioresFob));
            txtAjusteFob = Txt(nameof(txtAjusteFob)); txtAjusteIncluir = Txt(nameof(txtAjusteIncluir)); txtAjusteDeducir = Txt(nameof(txtAjusteDeducir));
            txtKgNeto = Txt(nameof(txtKgNeto));
            txtComisionesAlExterior = Txt(nameof(txtComisionesAlExterior));
            checkEnviarComisionesAlExteriorEnCero = Chk(nameof(checkEnviarComisionesAlExteriorEnCero), "Enviar en cero");
            btnCodigosProrrateo = new Button { Name = nameof(btnCodigosProrrateo), Text = "Códigos de prorrateo", AutoSize = true };
            Pagina(tabPageDatos,
                Fila("Subrégimen", txtSubregimen, lblSubregimen),
                Fila("Aduana", txtAduana, lblAduana),
                Fila("Aduana de salida", txtAduanaSalida, lblAduanaSalida),
                Fila("Despachante (CUIT)", txtCuitDespachante, txtNombreDespachante),
                Fila("Importador/Exportador (CUIT)", txtCuitImpoExpo, txtNombreImpoExpo),
                Fila("Vendedor", txtCodigoVendedor, txtNombreVendedor, new Label { Text = "Anexo", AutoSize = true }, txtAnexo),
                Fila("País de destino", txtPaisDestinoCaratula, lblPaisDestino),
                Fila("País de facturación", txtPaisFacturacion, lblPaisFacturacion),
                Fila("Identificador externo", txtIdExterno),
                Fila("", Lbl(null, "Monto", 100), Lbl(null, "Moneda", 50), Lbl(null, "Tipo de pase", 100), Lbl(null, "Dólares", 100)),
                Fila("FOB", txtMontoFob, txtMonedaFob, txtPaseFob, txtDolaresFob),
                Fila("Flete", txtMontoFlete, txtMonedaFlete, txtPaseFlete, txtDolaresFlete),
                Fila("Seguro", txtMontoSeguro, txtMonedaSeguro, txtPaseSeguro, txtDolaresSeguro, new Label { Text = "%", AutoSize = true }, txtPorcentajeSeguro),
                Fila("Tipo de cambio dólar", txtTipoCambioDolar, btnTipoCambio),
                Fila("Gastos anteriores / posteriores FOB", txtGastosAnterioresFob, txtGastosPosterioresFob),
                Fila("Ajustes FOB / incluir / deducir", txtAjusteFob, txtAjusteIncluir, txtAjusteDeducir),
                Fila("Kg neto", txtKgNeto, btnCodigosProrrateo),
                Fila("Comisiones al exterior", txtComisionesAlExterior, checkEnviarComisionesAlExteriorEnCero));

            // Pestaña Datos generales
            checkForzarDescripcionMercaderia = Chk(nameof(checkForzarDescripcionMercaderia), "Forzar"); txtDescripcionMercaderia = Txt(nameof(txtDescripcionMercaderia), 300);
            checkForzarEstadoMercaderia = Chk(nameof(checkForzarEstadoMercaderia), "Forzar"); txtEstadoMercaderia = Txt(nameof(txtEstadoMercaderia), 60);
            checkForzarPaisOrigen = Chk(nameof(checkForzarPaisOrigen), "Forzar"); txtPaisOrigen = Txt(nameof(txtPaisOrigen), 60);
            checkForzarPaisDestinoItem = Chk(nameof(checkForzarPaisDestinoItem), "Forzar"); txtPaisDestinoItem = Txt(nameof(txtPaisDestinoItem), 60);
            txtStandard = Txt(nameof(txtStandard), 30); txtRegalias = Txt(nameof(txtRegalias), 30);
            txtTerceroCUIT = Txt(nameof(txtTerceroCUIT));
            txtBancoInterviniente = Txt(nameof(txtBancoInterviniente), 60);
            cboFacilidadPago = Cbo(nameof(cboFacilidadPago)); txtPlazoDiasAutorizacion = Txt(nameof(txtPlazoDiasAutorizacion), 60);
            txtCondicionVenta = Txt(nameof(txtCondicionVenta), 60);
            txtDepAlmacenamiento = Txt(nameof(txtDepAlmacenamiento));
            txtDatoComprador = Txt(nameof(txtDatoComprador), 200);
            txtAutorizDestSuspensiva = Txt(nameof(txtAutorizDestSuspensiva)); txtMotivoDestSuspensiva = Txt(nameof(txtMotivoDestSuspensiva), 60); txtPlazoDiasAutorizacion2 = Txt(nameof(txtPlazoDiasAutorizacion2), 60);
            cboOpcionesIVA = Cbo(nameof(cboOpcionesIVA)); cboOpcionesGanancias = Cbo(nameof(cboOpcionesGanancias));
            dateFechaCierreVenta = Txt(nameof(dateFechaCierreVenta)); txtFechaFactura = Txt(nameof(txtFechaFactura)); dateFechaEmbarque = Txt(nameof(dateFechaEmbarque));
            dateFechaEmbarqueAprox = Txt(nameof(dateFechaEmbarqueAprox)); dateFechaArriboAprox = Txt(nameof(dateFechaArriboAprox));
            dateFechaGiro = Txt(nameof(dateFechaGiro)); txtPlazoGiro = Txt(nameof(txtPlazoGiro), 60);
            txtDomicilioEstampillado = Txt(nameof(txtDomicilioEstampillado), 300);
            txtNroTransInter = Txt(nameof(txtNroTransInter)); txtCuitTransportistaTRM = Txt(nameof(txtCuitTransportistaTRM)); txtVentaAlExterior = Txt(nameof(txtVentaAlExterior));
            Pagina(tabPageDatosGenerales,
                Fila("Descripción de la mercadería", checkForzarDescripcionMercaderia, txtDescripcionMercaderia),
                Fila("Estado de la mercadería", checkForzarEstadoMercaderia, txtEstadoMercaderia),
                Fila("País de origen", checkForzarPaisOrigen, txtPaisOrigen),
                Fila("País de destino de los ítems", checkForzarPaisDestinoItem, txtPaisDestinoItem),
                Fila("Standard / Regalías (S/N)", txtStandard, txtRegalias),
                Fila("CUIT del tercero", txtTerceroCUIT),
                Fila("Banco interviniente", txtBancoInterviniente),
                Fila("Facilidad de pago / plazo (días)", cboFacilidadPago, txtPlazoDiasAutorizacion),
                Fila("Condición de venta", txtCondicionVenta),
                Fila("Depósito de almacenamiento", txtDepAlmacenamiento),
                Fila("Dato del comprador", txtDatoComprador),
                Fila("Dest. suspensiva: autoriz. / motivo / plazo", txtAutorizDestSuspensiva, txtMotivoDestSuspensiva, txtPlazoDiasAutorizacion2),
                Fila("Opciones IVA / Ganancias", cboOpcionesIVA, cboOpcionesGanancias),
                Fila("Fecha de cierre de venta", dateFechaCierreVenta),
                Fila("Fecha de la factura", txtFechaFactura),
                Fila("Fecha de embarque", dateFechaEmbarque),
                Fila("Embarque / arribo aproximados", dateFechaEmbarqueAprox, dateFechaArriboAprox),
                Fila("Fecha / plazo de giro", dateFechaGiro, txtPlazoGiro),
                Fila("Domicilio de estampillado", txtDomicilioEstampillado),
                Fila("Nro. transporte internacional", txtNroTransInter),
                Fila("CUIT transportista TRM", txtCuitTransportistaTRM),
                Fila("Venta al exterior", txtVentaAlExterior));

            // Pestaña Facturas
            cboPresenciaFacturas = new CustomComboBox { Name = nameof(cboPresenciaFacturas), DropDownStyle = ComboBoxStyle.DropDownList, Width = 60 };
            cboPresenciaFacturas.Items.AddRange(new object[] { "S", "N" });
            btnAgregarFactura = new Button { Name = nameof(btnAgregarFactura), Text = "Agregar", AutoSize = true };
            btnModificarFactura = new Button { Name = nameof(btnModificarFactura), Text = "Modificar", AutoSize = true };
            btnEliminarFactura = new Button { Name = nameof(btnEliminarFactura), Text = "Eliminar", AutoSize = true };
            panelFacturas = new FlowLayoutPanel { Name = nameof(panelFacturas), Dock = DockStyle.Top, AutoSize = true };
            panelFacturas.Controls.AddRange(new Control[] { new Label { Text = "Presencia de facturas", AutoSize = true, Margin = new Padding(3, 8, 3, 3) }, cboPresenciaFacturas, btnAgregarFactura, btnModificarFactura, btnEliminarFactura });
            gridViewFacturas = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridControlFacturas = new DevExpress.XtraGrid.GridControl { Name = nameof(gridControlFacturas), Dock = DockStyle.Fill, MainView = gridViewFacturas };
            gridViewFacturas.OptionsBehavior.Editable = false;
            tabPageFacturas.Controls.Add(gridControlFacturas);
            tabPageFacturas.Controls.Add(panelFacturas);

            // Pestaña Información complementaria
            btnAgregarInfComp = new Button { Name = nameof(btnAgregarInfComp), Text = "Agregar", AutoSize = true };
            btnModificarInfComp = new Button { Name = nameof(btnModificarInfComp), Text = "Modificar", AutoSize = true };
            btnEliminarInfComp = new Button { Name = nameof(btnEliminarInfComp), Text = "Eliminar", AutoSize = true };
            var panelInfComp = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            panelInfComp.Controls.AddRange(new Control[] { btnAgregarInfComp, btnModificarInfComp, btnEliminarInfComp });
            gridViewInfComp = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridViewInfComp.Columns.AddVisible("Codigo", "Código");
            gridViewInfComp.Columns.AddVisible("Valor", "Valor");
            gridViewInfComp.OptionsBehavior.Editable = false;
            gridControlInfComp = new DevExpress.XtraGrid.GridControl { Name = nameof(gridControlInfComp), Dock = DockStyle.Fill, MainView = gridViewInfComp };
            tabPageInfComp.Controls.Add(gridControlInfComp);
            tabPageInfComp.Controls.Add(panelInfComp);

            // Manejadores
            Load += CaratulaForm_Load;
            tabControl1.SelectedIndexChanged += tabControl1_SelectedIndexChanged;
            foreach (var t in new[] { txtAduana, txtAduanaSalida, txtCuitDespachante, txtCuitImpoExpo, txtCodigoVendedor, txtAnexo, txtPaisDestinoCaratula, txtPaisFacturacion,
                txtIdExterno, txtMonedaFob, txtMonedaFlete, txtMonedaSeguro, txtPaseFob, txtPaseFlete, txtPaseSeguro, txtTipoCambioDolar, txtGastosAnterioresFob,
                txtGastosPosterioresFob, txtAjusteFob, txtAjusteIncluir, txtAjusteDeducir, txtKgNeto, txtComisionesAlExterior, txtDescripcionMercaderia, txtEstadoMercaderia,
                txtPaisOrigen, txtPaisDestinoItem, txtStandard, txtRegalias, txtTerceroCUIT, txtBancoInterviniente, txtPlazoDiasAutorizacion, txtCondicionVenta,
                txtDepAlmacenamiento, txtDatoComprador, txtAutorizDestSuspensiva, txtMotivoDestSuspensiva, txtPlazoDiasAutorizacion2, dateFechaCierreVenta, txtFechaFactura,
                dateFechaEmbarque, dateFechaEmbarqueAprox, dateFechaArriboAprox, dateFechaGiro, txtPlazoGiro, txtDomicilioEstampillado, txtNroTransInter,
                txtCuitTransportistaTRM, txtVentaAlExterior })
                t.TextChanged += HuboCambio;
            foreach (var c in new[] { checkForzarDescripcionMercaderia, checkForzarEstadoMercaderia, checkForzarPaisOrigen, checkForzarPaisDestinoItem, checkEnviarComisionesAlExteriorEnCero })
                c.CheckedChanged += HuboCambio;
            foreach (var c in new Control[] { checkForzarEstadoMercaderia, checkForzarPaisOrigen, checkForzarPaisDestinoItem, checkEnviarComisionesAlExteriorEnCero, cboOpcionesIVA, cboOpcionesGanancias, cboPresenciaFacturas })
                c.KeyDown += TabConEnter;
            foreach (var c in new[] { cboFacilidadPago, cboOpcionesIVA, cboOpcionesGanancias })
                c.SelectedIndexChanged += HuboCambio;
            foreach (var t in new[] { dateFechaCierreVenta, txtFechaFactura, dateFechaEmbarque, dateFechaEmbarqueAprox, dateFechaArriboAprox, dateFechaGiro })
                t.Validating += ValidarFecha;
            foreach (var t in new[] { txtMontoFob, txtGastosAnterioresFob, txtGastosPosterioresFob, txtAjusteFob, txtAjusteIncluir, txtAjusteDeducir, txtPorcentajeSeguro,
                txtComisionesAlExterior, txtKgNeto, txtTipoCambioDolar })
                t.Validating += ValidarDecimal;
            foreach (var t in new[] { txtMontoFob, txtMontoFlete, txtMontoSeguro, txtAjusteFob, txtAjusteIncluir, txtAjusteDeducir, txtKgNeto, txtComisionesAlExterior })
                t.Leave += FormatearNumero;
            txtStandard.Validating += ValidarSN;
            txtRegalias.Validating += ValidarSN;
            txtSubregimen.TextChanged += txtSubregimen_TextChanged;
            txtSubregimen.Leave += txtSubregimen_Leave;
            txtSubregimen.Validating += txtSubregimen_Validating;
            txtSubregimen.KeyDown += TxtSubregimen_KeyDown;
            txtAduana.Leave += txtAduana_Leave;
            txtAduana.Validating += txtAduana_Validating;
            txtAduana.KeyDown += TxtAduana_KeyDown;
            txtAduanaSalida.Leave += txtAduanaSalida_Leave;
            txtAduanaSalida.Validating += txtAduanaSalida_Validating;
            txtAduanaSalida.KeyDown += TxtAduanaSalida_KeyDown;
            txtCuitDespachante.Validating += txtCuitDespachante_Validating;
            txtCuitDespachante.KeyDown += TxtCuitDespachante_KeyDown;
            txtCuitImpoExpo.KeyDown += TxtCuitImpoExpo_KeyDown;
            txtCodigoVendedor.KeyDown += TxtCodigoVendedor_KeyDown;
            txtPaisDestinoCaratula.Leave += txtPaisDestinoCaratula_Leave;
            txtPaisDestinoCaratula.Validating += txtPaisDestinoCaratula_Validating;
            txtPaisDestinoCaratula.KeyDown += TxtPaisProcedenciaCaratula_KeyDown;
            txtPaisFacturacion.Leave += txtPaisFacturacion_Leave;
            txtPaisFacturacion.Validating += txtPaisFacturacion_Validating;
            txtPaisFacturacion.KeyDown += TxtPaisFacturacion_KeyDown;
            txtMontoFob.TextChanged += txtMontoFob_TextChanged;
            txtMontoFlete.TextChanged += txtMontoFlete_TextChanged;
            txtMontoFlete.Validating += txtMontoFlete_Validating;
            txtMontoSeguro.TextChanged += txtMontoSeguro_TextChanged;
            txtMontoSeguro.Validating += txtMontoSeguro_Validating;
            txtPorcentajeSeguro.TextChanged += txtPorcentajeSeguro_TextChanged;
            txtMonedaFob.Leave += txtMonedaFob_Leave;
            txtMonedaFob.Validating += txtMonedaFob_Validating;
            txtMonedaFob.KeyDown += TxtMonedaFob_KeyDown;
            txtMonedaFlete.Leave += txtMonedaFlete_Leave;
            txtMonedaFlete.Validating += txtMonedaFlete_Validating;
            txtMonedaFlete.KeyDown += TxtMonedaFlete_KeyDown;
            txtMonedaSeguro.Leave += txtMonedaSeguro_Leave;
            txtMonedaSeguro.Validating += txtMonedaSeguro_Validating;
            txtMonedaSeguro.KeyDown += TxtMonedaSeguro_KeyDown;
            txtPaseFob.Leave += txtTipoCambioFob_Leave;
            txtPaseFlete.Leave += txtTipoCambioFlete_Leave;
            txtPaseSeguro.Leave += txtTipoCambioSeguro_Leave;
            btnTipoCambio.Click += btnTipoCambio_Click;
            btnCodigosProrrateo.Click += btnCodigosProrrateo_Click;
            checkForzarDescripcionMercaderia.KeyDown += checkForzarDescripcionMercaderia_KeyDown;
            txtEstadoMercaderia.Validating += txtEstadoMercaderia_Validating;
            txtEstadoMercaderia.KeyDown += TxtEstadoMercaderia_KeyDown;
            txtPaisOrigen.Validating += txtPaisOrigen_Validating;
            txtPaisOrigen.KeyDown += TxtPaisOrigen_KeyDown;
            txtPaisDestinoItem.Validating += txtPaisDestinoItem_Validating;
            txtPaisDestinoItem.KeyDown += txtPaisDestinoItem_KeyDown;
            txtBancoInterviniente.Validating += txtBancoInterviniente_Validating;
            txtBancoInterviniente.KeyDown += TxtBancoInterviniente_KeyDown;
            txtPlazoDiasAutorizacion.Validating += txtPlazoDiasAutorizacion_Validating;
            txtPlazoDiasAutorizacion2.Validating += txtPlazoDiasAutorizacion2_Validating;
            cboFacilidadPago.KeyDown += cboFacilidadPago_KeyDown;
            txtCondicionVenta.Validating += txtCondicionVenta_Validating;
            txtCondicionVenta.KeyDown += txtCondicionVenta_KeyDown;
            txtDepAlmacenamiento.Validating += txtDepAlmacenamiento_Validating;
            txtMotivoDestSuspensiva.KeyDown += txtMotivoDestSuspensiva_KeyDown;
            txtDomicilioEstampillado.KeyDown += txtDomicilioEstampillado_KeyDown;
            txtCuitTransportistaTRM.Validating += txtCuitTransportistaTRM_Validating;
            txtVentaAlExterior.Validating += txtVentaAlExterior_Validating;
            cboPresenciaFacturas.SelectedIndexChanged += cboPresenciaFacturas_SelectedIndexChanged;
            btnAgregarFactura.Click += btnAgregarFactura_Click;
            btnModificarFactura.Click += btnModificarFactura_Click;
            btnEliminarFactura.Click += btnEliminarFactura_Click;
            gridViewFacturas.DoubleClick += gridViewFacturas_DoubleClick;
            btnAgregarInfComp.Click += btnAgregarInfComp_Click;
            btnModificarInfComp.Click += btnModificarInfComp_Click;
            btnEliminarInfComp.Click += btnEliminarInfComp_Click;
            gridViewInfComp.DoubleClick += gridViewInfComp_DoubleClick;

            Name = nameof(CaratulaForm);
            ClientSize = new Size(900, 640);
            Controls.Add(tabControl1);
            Controls.Add(titulo1);
        }

        private static CustomTextBox Txt(string nombre, int ancho = 100, bool soloLectura = false) =>
            new CustomTextBox { Name = nombre, Width = ancho, ReadOnly = soloLectura, TabStop = !soloLectura };

        private static Label Lbl(string nombre, string texto = "", int ancho = 0) =>
            new Label { Name = nombre ?? "", Text = texto, AutoSize = ancho == 0, Width = ancho, Margin = new Padding(3, 6, 3, 3) };

        private static CheckBox Chk(string nombre, string texto) => new CheckBox { Name = nombre, Text = texto, AutoSize = true };

        private static CustomComboBox Cbo(string nombre) =>
            new CustomComboBox { Name = nombre, DropDownStyle = ComboBoxStyle.DropDownList, Width = 200, DisplayMember = "Value", ValueMember = "Key" };

        /// <summary>Una fila: el rótulo y a su derecha los controles.</summary>
        private static FlowLayoutPanel Fila(string rotulo, params Control[] controles)
        {
            var fila = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(0) };
            fila.Controls.Add(new Label { Text = rotulo, Width = 230, Margin = new Padding(3, 6, 3, 3) });
            fila.Controls.AddRange(controles);
            return fila;
        }

        private static void Pagina(TabPage pagina, params Control[] filas)
        {
            var flujo = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            flujo.Controls.AddRange(filas);
            pagina.Controls.Add(flujo);
        }
    }
}

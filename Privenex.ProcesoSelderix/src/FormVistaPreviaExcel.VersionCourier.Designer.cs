namespace Privenex.ProcesoSelderix
{
    partial class FormVistaPreviaExcel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVistaPreviaExcel));
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gridReqFondos = new System.Windows.Forms.DataGridView();
            this.fechaReqFondos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.guiaReqFondos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remitenteReqFondos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.regionReqFondos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valorReqFondos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaArchivadoReqFondos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.motivoDevolucionReqFondos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comprobanteReqFondos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaErrorReqFondos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.gridEntregado = new System.Windows.Forms.DataGridView();
            this.fechaEntregado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.guiaEntregado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remitenteEntregado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.regionEntregado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cantidadEntregado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaIngresoEntregado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaEntregaEntegado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel5 = new System.Windows.Forms.Panel();
            this.gridLIBEGA = new System.Windows.Forms.DataGridView();
            this.fechaLIBEGA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.guiaLIBEGA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.regionLIBEGA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paqueteLIBEGA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.carpetaLIBEGA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clienteLIBEGA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.senderIdLIBEGA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombreLIBEGA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.apellidoLIBEGA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.longitudLIBEGA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pesoLIBEGA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalLIBEGA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.gridOFLIB = new System.Windows.Forms.DataGridView();
            this.fechaOFLIB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.guiaOFLIB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.regionOFLIB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.notificacionOFLIB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.montoOFLIB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cuentaOFLIB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.abogadoOFLIB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.gridExpoVisibleInvertido = new System.Windows.Forms.DataGridView();
            this.fechaExpoVisibleInvertido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.guiaExpoVisibleInvertido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remitenteExpoVisibleInvertido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.regionExpoVisibleInvertido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valorExpoVisibleInvertido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cantidadExpoVisibleInvertido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaIngresoExpoVisibleInvertido = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelFiltro = new System.Windows.Forms.Panel();
            this.btnGenerar = new System.Windows.Forms.Button();
            this.cmbRemitente = new ExDataGridViewComboBox.ExDataGridViewComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblrangoFechasTexto = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dateFechaHasta = new System.Windows.Forms.DateTimePicker();
            this.dateFechaDesde = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.lblRemitente = new System.Windows.Forms.Label();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.tabPage2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panelFiltro.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel7);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(672, 472);
            this.tabPage1.Text = "Expo visible invertido";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel3);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(672, 472);
            this.tabPage2.Text = "Req fondos";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panel4);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(672, 472);
            this.tabPage3.Text = "Entregado";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.panel5);
            this.tabPage4.Location = new System.Drawing.Point(4, 24);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(672, 472);
            this.tabPage4.Text = "LIB EGA";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.panel6);
            this.tabPage5.Location = new System.Drawing.Point(4, 24);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(672, 472);
            this.tabPage5.Text = "OF LIB";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.gridReqFondos);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(20);
            this.panel3.Size = new System.Drawing.Size(666, 466);
            // 
            // gridReqFondos
            // 
            this.gridReqFondos.AllowUserToAddRows = false;
            this.gridReqFondos.AllowUserToDeleteRows = false;
            this.gridReqFondos.AllowUserToResizeColumns = false;
            this.gridReqFondos.AllowUserToResizeRows = false;
            this.gridReqFondos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Single;
            this.gridReqFondos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridReqFondos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fechaReqFondos,
            this.guiaReqFondos,
            this.remitenteReqFondos,
            this.regionReqFondos,
            this.valorReqFondos,
            this.fechaArchivadoReqFondos,
            this.motivoDevolucionReqFondos,
            this.comprobanteReqFondos,
            this.fechaErrorReqFondos});
            this.gridReqFondos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridReqFondos.Location = new System.Drawing.Point(20, 20);
            this.gridReqFondos.Name = "gridReqFondos";
            this.gridReqFondos.ReadOnly = true;
            this.gridReqFondos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridReqFondos.Size = new System.Drawing.Size(626, 426);
            // 
            // fechaReqFondos
            // 
            this.fechaReqFondos.HeaderText = "Fecha";
            this.fechaReqFondos.Name = "fechaReqFondos";
            this.fechaReqFondos.ReadOnly = true;
            // 
            // guiaReqFondos
            // 
            this.guiaReqFondos.HeaderText = "Guía";
            this.guiaReqFondos.Name = "guiaReqFondos";
            this.guiaReqFondos.ReadOnly = true;
            // 
            // remitenteReqFondos
            // 
            this.remitenteReqFondos.HeaderText = "Remitente";
            this.remitenteReqFondos.Name = "remitenteReqFondos";
            this.remitenteReqFondos.ReadOnly = true;
            // 
            // regionReqFondos
            // 
            this.regionReqFondos.HeaderText = "Región";
            this.regionReqFondos.Name = "regionReqFondos";
            this.regionReqFondos.ReadOnly = true;
            // 
            // valorReqFondos
            // 
            this.valorReqFondos.HeaderText = "Valor";
            this.valorReqFondos.Name = "valorReqFondos";
            this.valorReqFondos.ReadOnly = true;
            // 
            // fechaArchivadoReqFondos
            // 
            this.fechaArchivadoReqFondos.HeaderText = "Fecha de archivado";
            this.fechaArchivadoReqFondos.Name = "fechaArchivadoReqFondos";
            this.fechaArchivadoReqFondos.ReadOnly = true;
            // 
            // motivoDevolucionReqFondos
            // 
            this.motivoDevolucionReqFondos.HeaderText = "Motivo de devolución";
            this.motivoDevolucionReqFondos.Name = "motivoDevolucionReqFondos";
            this.motivoDevolucionReqFondos.ReadOnly = true;
            // 
            // comprobanteReqFondos
            // 
            this.comprobanteReqFondos.HeaderText = "Comprobante";
            this.comprobanteReqFondos.Name = "comprobanteReqFondos";
            this.comprobanteReqFondos.ReadOnly = true;
            // 
            // fechaErrorReqFondos
            // 
            this.fechaErrorReqFondos.HeaderText = "Fecha del error";
            this.fechaErrorReqFondos.Name = "fechaErrorReqFondos";
            this.fechaErrorReqFondos.ReadOnly = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.gridEntregado);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(20);
            this.panel4.Size = new System.Drawing.Size(666, 466);
            // 
            // gridEntregado
            // 
            this.gridEntregado.AllowUserToAddRows = false;
            this.gridEntregado.AllowUserToDeleteRows = false;
            this.gridEntregado.AllowUserToResizeColumns = false;
            this.gridEntregado.AllowUserToResizeRows = false;
            this.gridEntregado.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Single;
            this.gridEntregado.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridEntregado.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fechaEntregado,
            this.guiaEntregado,
            this.remitenteEntregado,
            this.regionEntregado,
            this.cantidadEntregado,
            this.fechaIngresoEntregado,
            this.fechaEntregaEntegado});
            this.gridEntregado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEntregado.Location = new System.Drawing.Point(20, 20);
            this.gridEntregado.Name = "gridEntregado";
            this.gridEntregado.ReadOnly = true;
            this.gridEntregado.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridEntregado.Size = new System.Drawing.Size(626, 426);
            // 
            // fechaEntregado
            // 
            this.fechaEntregado.HeaderText = "Fecha";
            this.fechaEntregado.Name = "fechaEntregado";
            this.fechaEntregado.ReadOnly = true;
            // 
            // guiaEntregado
            // 
            this.guiaEntregado.HeaderText = "Guía";
            this.guiaEntregado.Name = "guiaEntregado";
            this.guiaEntregado.ReadOnly = true;
            // 
            // remitenteEntregado
            // 
            this.remitenteEntregado.HeaderText = "Remitente";
            this.remitenteEntregado.Name = "remitenteEntregado";
            this.remitenteEntregado.ReadOnly = true;
            // 
            // regionEntregado
            // 
            this.regionEntregado.HeaderText = "Región";
            this.regionEntregado.Name = "regionEntregado";
            this.regionEntregado.ReadOnly = true;
            // 
            // cantidadEntregado
            // 
            this.cantidadEntregado.HeaderText = "Cantidad";
            this.cantidadEntregado.Name = "cantidadEntregado";
            this.cantidadEntregado.ReadOnly = true;
            // 
            // fechaIngresoEntregado
            // 
            this.fechaIngresoEntregado.HeaderText = "Fecha de ingreso";
            this.fechaIngresoEntregado.Name = "fechaIngresoEntregado";
            this.fechaIngresoEntregado.ReadOnly = true;
            // 
            // fechaEntregaEntegado
            // 
            this.fechaEntregaEntegado.HeaderText = "Fecha de entrega";
            this.fechaEntregaEntegado.Name = "fechaEntregaEntegado";
            this.fechaEntregaEntegado.ReadOnly = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.gridLIBEGA);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Padding = new System.Windows.Forms.Padding(20);
            this.panel5.Size = new System.Drawing.Size(666, 466);
            // 
            // gridLIBEGA
            // 
            this.gridLIBEGA.AllowUserToAddRows = false;
            this.gridLIBEGA.AllowUserToDeleteRows = false;
            this.gridLIBEGA.AllowUserToResizeColumns = false;
            this.gridLIBEGA.AllowUserToResizeRows = false;
            this.gridLIBEGA.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Single;
            this.gridLIBEGA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridLIBEGA.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fechaLIBEGA,
            this.guiaLIBEGA,
            this.regionLIBEGA,
            this.paqueteLIBEGA,
            this.carpetaLIBEGA,
            this.clienteLIBEGA,
            this.senderIdLIBEGA,
            this.nombreLIBEGA,
            this.apellidoLIBEGA,
            this.longitudLIBEGA,
            this.pesoLIBEGA,
            this.totalLIBEGA});
            this.gridLIBEGA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLIBEGA.Location = new System.Drawing.Point(20, 20);
            this.gridLIBEGA.Name = "gridLIBEGA";
            this.gridLIBEGA.ReadOnly = true;
            this.gridLIBEGA.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridLIBEGA.Size = new System.Drawing.Size(626, 426);
            // 
            // fechaLIBEGA
            // 
            this.fechaLIBEGA.HeaderText = "Fecha";
            this.fechaLIBEGA.Name = "fechaLIBEGA";
            this.fechaLIBEGA.ReadOnly = true;
            // 
            // guiaLIBEGA
            // 
            this.guiaLIBEGA.HeaderText = "Guía";
            this.guiaLIBEGA.Name = "guiaLIBEGA";
            this.guiaLIBEGA.ReadOnly = true;
            // 
            // regionLIBEGA
            // 
            this.regionLIBEGA.HeaderText = "Región";
            this.regionLIBEGA.Name = "regionLIBEGA";
            this.regionLIBEGA.ReadOnly = true;
            // 
            // paqueteLIBEGA
            // 
            this.paqueteLIBEGA.HeaderText = "Paquete";
            this.paqueteLIBEGA.Name = "paqueteLIBEGA";
            this.paqueteLIBEGA.ReadOnly = true;
            // 
            // carpetaLIBEGA
            // 
            this.carpetaLIBEGA.HeaderText = "Carpeta";
            this.carpetaLIBEGA.Name = "carpetaLIBEGA";
            this.carpetaLIBEGA.ReadOnly = true;
            // 
            // clienteLIBEGA
            // 
            this.clienteLIBEGA.HeaderText = "Cliente";
            this.clienteLIBEGA.Name = "clienteLIBEGA";
            this.clienteLIBEGA.ReadOnly = true;
            // 
            // senderIdLIBEGA
            // 
            this.senderIdLIBEGA.HeaderText = "ID de RemitenteLIB";
            this.senderIdLIBEGA.Name = "senderIdLIBEGA";
            this.senderIdLIBEGA.ReadOnly = true;
            // 
            // nombreLIBEGA
            // 
            this.nombreLIBEGA.HeaderText = "Nombre referencia";
            this.nombreLIBEGA.Name = "nombreLIBEGA";
            this.nombreLIBEGA.ReadOnly = true;
            // 
            // apellidoLIBEGA
            // 
            this.apellidoLIBEGA.HeaderText = "Apellido referencia";
            this.apellidoLIBEGA.Name = "apellidoLIBEGA";
            this.apellidoLIBEGA.ReadOnly = true;
            // 
            // longitudLIBEGA
            // 
            this.longitudLIBEGA.HeaderText = "Longitud cm";
            this.longitudLIBEGA.Name = "longitudLIBEGA";
            this.longitudLIBEGA.ReadOnly = true;
            // 
            // pesoLIBEGA
            // 
            this.pesoLIBEGA.HeaderText = "Peso gr";
            this.pesoLIBEGA.Name = "pesoLIBEGA";
            this.pesoLIBEGA.ReadOnly = true;
            // 
            // totalLIBEGA
            // 
            this.totalLIBEGA.HeaderText = "Legalizado $";
            this.totalLIBEGA.Name = "totalLIBEGA";
            this.totalLIBEGA.ReadOnly = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.gridOFLIB);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(3, 3);
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(20);
            this.panel6.Size = new System.Drawing.Size(666, 466);
            // 
            // gridOFLIB
            // 
            this.gridOFLIB.AllowUserToAddRows = false;
            this.gridOFLIB.AllowUserToDeleteRows = false;
            this.gridOFLIB.AllowUserToResizeColumns = false;
            this.gridOFLIB.AllowUserToResizeRows = false;
            this.gridOFLIB.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Single;
            this.gridOFLIB.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridOFLIB.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fechaOFLIB,
            this.guiaOFLIB,
            this.regionOFLIB,
            this.notificacionOFLIB,
            this.montoOFLIB,
            this.cuentaOFLIB,
            this.abogadoOFLIB});
            this.gridOFLIB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridOFLIB.Location = new System.Drawing.Point(20, 20);
            this.gridOFLIB.Name = "gridOFLIB";
            this.gridOFLIB.ReadOnly = true;
            this.gridOFLIB.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridOFLIB.Size = new System.Drawing.Size(626, 426);
            // 
            // fechaOFLIB
            // 
            this.fechaOFLIB.HeaderText = "Fecha";
            this.fechaOFLIB.Name = "fechaOFLIB";
            this.fechaOFLIB.ReadOnly = true;
            // 
            // guiaOFLIB
            // 
            this.guiaOFLIB.HeaderText = "Guía";
            this.guiaOFLIB.Name = "guiaOFLIB";
            this.guiaOFLIB.ReadOnly = true;
            // 
            // regionOFLIB
            // 
            this.regionOFLIB.HeaderText = "Región";
            this.regionOFLIB.Name = "regionOFLIB";
            this.regionOFLIB.ReadOnly = true;
            // 
            // notificacionOFLIB
            // 
            this.notificacionOFLIB.HeaderText = "Notificación";
            this.notificacionOFLIB.Name = "notificacionOFLIB";
            this.notificacionOFLIB.ReadOnly = true;
            // 
            // montoOFLIB
            // 
            this.montoOFLIB.HeaderText = "Monto";
            this.montoOFLIB.Name = "montoOFLIB";
            this.montoOFLIB.ReadOnly = true;
            // 
            // cuentaOFLIB
            // 
            this.cuentaOFLIB.HeaderText = "Cuenta";
            this.cuentaOFLIB.Name = "cuentaOFLIB";
            this.cuentaOFLIB.ReadOnly = true;
            // 
            // abogadoOFLIB
            // 
            this.abogadoOFLIB.HeaderText = "Abogado";
            this.abogadoOFLIB.Name = "abogadoOFLIB";
            this.abogadoOFLIB.ReadOnly = true;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.gridExpoVisibleInvertido);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(3, 3);
            this.panel7.Name = "panel7";
            this.panel7.Padding = new System.Windows.Forms.Padding(20);
            this.panel7.Size = new System.Drawing.Size(666, 466);
            // 
            // gridExpoVisibleInvertido
            // 
            this.gridExpoVisibleInvertido.AllowUserToAddRows = false;
            this.gridExpoVisibleInvertido.AllowUserToDeleteRows = false;
            this.gridExpoVisibleInvertido.AllowUserToResizeColumns = false;
            this.gridExpoVisibleInvertido.AllowUserToResizeRows = false;
            this.gridExpoVisibleInvertido.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Single;
            this.gridExpoVisibleInvertido.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridExpoVisibleInvertido.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fechaExpoVisibleInvertido,
            this.guiaExpoVisibleInvertido,
            this.remitenteExpoVisibleInvertido,
            this.regionExpoVisibleInvertido,
            this.valorExpoVisibleInvertido,
            this.cantidadExpoVisibleInvertido,
            this.fechaIngresoExpoVisibleInvertido});
            this.gridExpoVisibleInvertido.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridExpoVisibleInvertido.Location = new System.Drawing.Point(20, 20);
            this.gridExpoVisibleInvertido.Name = "gridExpoVisibleInvertido";
            this.gridExpoVisibleInvertido.ReadOnly = true;
            this.gridExpoVisibleInvertido.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridExpoVisibleInvertido.Size = new System.Drawing.Size(626, 426);
            // 
            // fechaExpoVisibleInvertido
            // 
            this.fechaExpoVisibleInvertido.HeaderText = "Fecha";
            this.fechaExpoVisibleInvertido.Name = "fechaExpoVisibleInvertido";
            this.fechaExpoVisibleInvertido.ReadOnly = true;
            // 
            // guiaExpoVisibleInvertido
            // 
            this.guiaExpoVisibleInvertido.HeaderText = "Guía";
            this.guiaExpoVisibleInvertido.Name = "guiaExpoVisibleInvertido";
            this.guiaExpoVisibleInvertido.ReadOnly = true;
            // 
            // remitenteExpoVisibleInvertido
            // 
            this.remitenteExpoVisibleInvertido.HeaderText = "Remitente";
            this.remitenteExpoVisibleInvertido.Name = "remitenteExpoVisibleInvertido";
            this.remitenteExpoVisibleInvertido.ReadOnly = true;
            // 
            // regionExpoVisibleInvertido
            // 
            this.regionExpoVisibleInvertido.HeaderText = "Región";
            this.regionExpoVisibleInvertido.Name = "regionExpoVisibleInvertido";
            this.regionExpoVisibleInvertido.ReadOnly = true;
            // 
            // valorExpoVisibleInvertido
            // 
            this.valorExpoVisibleInvertido.HeaderText = "Valor";
            this.valorExpoVisibleInvertido.Name = "valorExpoVisibleInvertido";
            this.valorExpoVisibleInvertido.ReadOnly = true;
            // 
            // cantidadExpoVisibleInvertido
            // 
            this.cantidadExpoVisibleInvertido.HeaderText = "Factura";
            this.cantidadExpoVisibleInvertido.Name = "cantidadExpoVisibleInvertido";
            this.cantidadExpoVisibleInvertido.ReadOnly = true;
            // 
            // fechaIngresoExpoVisibleInvertido
            // 
            this.fechaIngresoExpoVisibleInvertido.HeaderText = "Fecha de ingreso";
            this.fechaIngresoExpoVisibleInvertido.Name = "fechaIngresoExpoVisibleInvertido";
            this.fechaIngresoExpoVisibleInvertido.ReadOnly = true;
            // 
            // panelFiltro
            // 
            this.panelFiltro.Controls.Add(this.btnGenerar);
            this.panelFiltro.Controls.Add(this.cmbRemitente);
            this.panelFiltro.Controls.Add(this.tableLayoutPanel1);
            this.panelFiltro.Location = new System.Drawing.Point(0, 0);
            this.panelFiltro.Name = "panelFiltro";
            this.panelFiltro.Size = new System.Drawing.Size(279, 500);
            // 
            // btnGenerar
            // 
            this.btnGenerar.BackColor = System.Drawing.Color.SteelBlue;
            this.btnGenerar.ForeColor = System.Drawing.Color.White;
            this.btnGenerar.Location = new System.Drawing.Point(14, 208);
            this.btnGenerar.Name = "btnGenerar";
            this.btnGenerar.Size = new System.Drawing.Size(215, 36);
            this.btnGenerar.Text = "&Generar  ";
            this.btnGenerar.Click += new System.EventHandler(this.btnGenerar_Click);
            // 
            // cmbRemitente
            // 
            this.cmbRemitente.ExDataGridViewComboBox = null;
            this.cmbRemitente.Location = new System.Drawing.Point(14, 162);
            this.cmbRemitente.Name = "cmbRemitente";
            this.cmbRemitente.Size = new System.Drawing.Size(244, 23);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.lblrangoFechasTexto, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.dateFechaHasta, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.dateFechaDesde, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label5, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblRemitente, 0, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(14, 19);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(241, 129);
            this.tableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
            // 
            // lblrangoFechasTexto
            // 
            this.lblrangoFechasTexto.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.SetColumnSpan(this.lblrangoFechasTexto, 2);
            this.lblrangoFechasTexto.Location = new System.Drawing.Point(3, 47);
            this.lblrangoFechasTexto.Name = "lblrangoFechasTexto";
            this.lblrangoFechasTexto.Size = new System.Drawing.Size(235, 20);
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label4.Location = new System.Drawing.Point(3, 74);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(114, 21);
            this.label4.Text = "Desde";
            // 
            // dateFechaHasta
            // 
            this.dateFechaHasta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateFechaHasta.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateFechaHasta.Location = new System.Drawing.Point(123, 97);
            this.dateFechaHasta.Name = "dateFechaHasta";
            this.dateFechaHasta.Size = new System.Drawing.Size(115, 23);
            // 
            // dateFechaDesde
            // 
            this.dateFechaDesde.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateFechaDesde.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateFechaDesde.Location = new System.Drawing.Point(3, 97);
            this.dateFechaDesde.Name = "dateFechaDesde";
            this.dateFechaDesde.Size = new System.Drawing.Size(114, 23);
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label5.Location = new System.Drawing.Point(123, 74);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(115, 21);
            this.label5.Text = "Hasta";
            // 
            // lblRemitente
            // 
            this.lblRemitente.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblRemitente.Location = new System.Drawing.Point(3, 103);
            this.lblRemitente.Name = "lblRemitente";
            this.lblRemitente.Size = new System.Drawing.Size(114, 23);
            this.lblRemitente.Text = "Remitente";
            this.lblRemitente.Visible = false;
            // 
            // FormVistaPreviaExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panelFiltro);
            this.tabPage2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panelFiltro.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView gridReqFondos;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaReqFondos;
        private System.Windows.Forms.DataGridViewTextBoxColumn guiaReqFondos;
        private System.Windows.Forms.DataGridViewTextBoxColumn remitenteReqFondos;
        private System.Windows.Forms.DataGridViewTextBoxColumn regionReqFondos;
        private System.Windows.Forms.DataGridViewTextBoxColumn valorReqFondos;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaArchivadoReqFondos;
        private System.Windows.Forms.DataGridViewTextBoxColumn motivoDevolucionReqFondos;
        private System.Windows.Forms.DataGridViewTextBoxColumn comprobanteReqFondos;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaErrorReqFondos;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.DataGridView gridEntregado;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaEntregado;
        private System.Windows.Forms.DataGridViewTextBoxColumn guiaEntregado;
        private System.Windows.Forms.DataGridViewTextBoxColumn remitenteEntregado;
        private System.Windows.Forms.DataGridViewTextBoxColumn regionEntregado;
        private System.Windows.Forms.DataGridViewTextBoxColumn cantidadEntregado;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaIngresoEntregado;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaEntregaEntegado;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.DataGridView gridLIBEGA;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaLIBEGA;
        private System.Windows.Forms.DataGridViewTextBoxColumn guiaLIBEGA;
        private System.Windows.Forms.DataGridViewTextBoxColumn regionLIBEGA;
        private System.Windows.Forms.DataGridViewTextBoxColumn paqueteLIBEGA;
        private System.Windows.Forms.DataGridViewTextBoxColumn carpetaLIBEGA;
        private System.Windows.Forms.DataGridViewTextBoxColumn clienteLIBEGA;
        private System.Windows.Forms.DataGridViewTextBoxColumn senderIdLIBEGA;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombreLIBEGA;
        private System.Windows.Forms.DataGridViewTextBoxColumn apellidoLIBEGA;
        private System.Windows.Forms.DataGridViewTextBoxColumn longitudLIBEGA;
        private System.Windows.Forms.DataGridViewTextBoxColumn pesoLIBEGA;
        private System.Windows.Forms.DataGridViewTextBoxColumn totalLIBEGA;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.DataGridView gridOFLIB;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaOFLIB;
        private System.Windows.Forms.DataGridViewTextBoxColumn guiaOFLIB;
        private System.Windows.Forms.DataGridViewTextBoxColumn regionOFLIB;
        private System.Windows.Forms.DataGridViewTextBoxColumn notificacionOFLIB;
        private System.Windows.Forms.DataGridViewTextBoxColumn montoOFLIB;
        private System.Windows.Forms.DataGridViewTextBoxColumn cuentaOFLIB;
        private System.Windows.Forms.DataGridViewTextBoxColumn abogadoOFLIB;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.DataGridView gridExpoVisibleInvertido;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaExpoVisibleInvertido;
        private System.Windows.Forms.DataGridViewTextBoxColumn guiaExpoVisibleInvertido;
        private System.Windows.Forms.DataGridViewTextBoxColumn remitenteExpoVisibleInvertido;
        private System.Windows.Forms.DataGridViewTextBoxColumn regionExpoVisibleInvertido;
        private System.Windows.Forms.DataGridViewTextBoxColumn valorExpoVisibleInvertido;
        private System.Windows.Forms.DataGridViewTextBoxColumn cantidadExpoVisibleInvertido;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaIngresoExpoVisibleInvertido;
        private System.Windows.Forms.Panel panelFiltro;
        private System.Windows.Forms.Button btnGenerar;
        private ExDataGridViewComboBox.ExDataGridViewComboBox cmbRemitente;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblrangoFechasTexto;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dateFechaHasta;
        private System.Windows.Forms.DateTimePicker dateFechaDesde;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblRemitente;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.DataGridView gridImpoCarpeta;
        private System.Windows.Forms.DataGridView gridExpoItem;
        private System.Windows.Forms.DataGridView gridIntervenciones;
    }
}

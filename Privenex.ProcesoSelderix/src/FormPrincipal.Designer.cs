namespace Privenex.ProcesoSelderix
{
    partial class FormPrincipal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.openFileDialogXml = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialogExcel = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialogSelderix = new System.Windows.Forms.OpenFileDialog();
            this.formVistaPreviaExcel1 = new Privenex.ProcesoSelderix.FormVistaPreviaExcel();
            this.formIntervenciones1 = new Privenex.ProcesoSelderix.FormIntervenciones();
            this.formOficializaciones1 = new Privenex.ProcesoSelderix.FormOficializaciones();
            this.formDatosCaratula1 = new Privenex.ProcesoSelderix.FormDatosCaratula();
            this.formInternos1 = new Privenex.ProcesoSelderix.FormInternos();
            this.SuspendLayout();
            // 
            // openFileDialogXml
            // 
            this.openFileDialogXml.Filter = "Archivos XML|*.xml";
            // 
            // openFileDialogExcel
            // 
            this.openFileDialogExcel.Filter = "Archivos Excel|*.xls;*.xlsx";
            this.openFileDialogExcel.Multiselect = true;
            // 
            // openFileDialogSelderix
            // 
            this.openFileDialogSelderix.Filter = "Archivos Proceso Selderix|*selderix";
            // 
            // formVistaPreviaExcel1
            // 
            this.formVistaPreviaExcel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.formVistaPreviaExcel1.Location = new System.Drawing.Point(0, 0);
            this.formVistaPreviaExcel1.Name = "formVistaPreviaExcel1";
            this.formVistaPreviaExcel1.Size = new System.Drawing.Size(834, 461);
            this.formVistaPreviaExcel1.TabIndex = 4;
            this.formVistaPreviaExcel1.EventoVolver += new System.EventHandler(this.formVistaPreviaExcel1_EventoBotonVolver);
            this.formVistaPreviaExcel1.Load += new System.EventHandler(this.formVistaPreviaExcel1_Load);
            // 
            // formIntervenciones1
            // 
            this.formIntervenciones1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.formIntervenciones1.Location = new System.Drawing.Point(0, 0);
            this.formIntervenciones1.Name = "formIntervenciones1";
            this.formIntervenciones1.Size = new System.Drawing.Size(834, 461);
            this.formIntervenciones1.TabIndex = 3;
            this.formIntervenciones1.EventoVolver += new System.EventHandler(this.formIntervenciones1_EventoBotonVolver);
            // 
            // formOficializaciones1
            // 
            this.formOficializaciones1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.formOficializaciones1.Location = new System.Drawing.Point(0, 0);
            this.formOficializaciones1.Name = "formOficializaciones1";
            this.formOficializaciones1.Size = new System.Drawing.Size(834, 461);
            this.formOficializaciones1.TabIndex = 2;
            this.formOficializaciones1.EventoVolver += new System.EventHandler(this.formOficializaciones1_EventoVolver);
            // 
            // formDatosCaratula1
            // 
            this.formDatosCaratula1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.formDatosCaratula1.Location = new System.Drawing.Point(0, 0);
            this.formDatosCaratula1.Name = "formDatosCaratula1";
            this.formDatosCaratula1.Size = new System.Drawing.Size(834, 461);
            this.formDatosCaratula1.TabIndex = 1;
            this.formDatosCaratula1.EventoVolver += new System.EventHandler(this.formDatosCaratula1_EventoBotonVolver);
            this.formDatosCaratula1.EventoBotonIntervenciones += new System.EventHandler<Privenex.ProcesoSelderix.CaratulaSelderixEventArgs>(this.formDatosCaratula1_EventoBotonIntervenciones);
            // 
            // formInternos1
            // 
            this.formInternos1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.formInternos1.Location = new System.Drawing.Point(0, 0);
            this.formInternos1.Name = "formInternos1";
            this.formInternos1.Size = new System.Drawing.Size(834, 461);
            this.formInternos1.TabIndex = 0;
            this.formInternos1.EventoCrearOperacion += new System.EventHandler(this.formInternos1_EventoCrearOperacion);
            this.formInternos1.EventoCrearOperacionDesdeArchivo += new System.EventHandler(this.formInternos1_EventoCrearOperacionDesdeArchivo);
            this.formInternos1.EventoVerOficializaciones += new System.EventHandler(this.formInternos1_EventoVerOficializaciones);
            this.formInternos1.EventoVerExcel += new System.EventHandler(this.formInternos1_EventoVerExcel);
            this.formInternos1.EventoSeleccionarCaratula += new System.EventHandler<Privenex.ProcesoSelderix.CaratulaSelderixEventArgs>(this.formInternos1_EventoSeleccionarCaratula);
            this.formInternos1.EventoImportarExcelInterlog += new System.EventHandler(this.formInternos1_EventoImportarExcelInterlog);
            this.formInternos1.EventoImportarCaratula += new System.EventHandler(this.formInternos1_EventoImportarCaratula);
            this.formInternos1.EventoVerReporteEntregadas += new System.EventHandler(this.formInternos1_EventoVerReporteEntregadas);
            this.formInternos1.EventoVerReporteREM1 += new System.EventHandler(this.formInternos1_EventoVerReporteREM1);
            this.formInternos1.EventoVerReporteSufijos += new System.EventHandler(this.formInternos1_EventoVerReporteSufijos);
            this.formInternos1.EventoVerReporteLiquidacion += new System.EventHandler(this.formInternos1_EventoVerReporteLiquidacion);
            this.formInternos1.EventoImportarExcelIntervenciones += new System.EventHandler(this.formInternos1_EventoImportarExcelIntervenciones);
            // 
            // FormPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 461);
            this.Controls.Add(this.formVistaPreviaExcel1);
            this.Controls.Add(this.formIntervenciones1);
            this.Controls.Add(this.formOficializaciones1);
            this.Controls.Add(this.formDatosCaratula1);
            this.Controls.Add(this.formInternos1);
            this.MinimumSize = new System.Drawing.Size(850, 450);
            this.Name = "FormPrincipal";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.FormPrincipal_Load);
            this.ResumeLayout(false);

        }

        private FormInternos formInternos1;
        private FormDatosCaratula formDatosCaratula1;
        private System.Windows.Forms.OpenFileDialog openFileDialogXml;
        private FormOficializaciones formOficializaciones1;
        private FormIntervenciones formIntervenciones1;
        private FormVistaPreviaExcel formVistaPreviaExcel1;
        private System.Windows.Forms.OpenFileDialog openFileDialogExcel;
        private System.Windows.Forms.OpenFileDialog openFileDialogSelderix;
    }
}

/*
 * Modal dialog asking what to do when an interno already exists. Mostrar builds the form, blocks
 * on ShowDialog, then returns the choice stored by the button handlers. Any close without those
 * two buttons returns Cancelar.
 */
using System;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms.ProcesoExcel {
  public class SobreescribirInternoForm : BaseForm {

    public enum AccionRealizada {
      Cancelar = 0,
      Sobreescribir = 1,
      AgregarSubitems = 2
    }

    /// <summary>
    /// Starts as Cancelar and changes only in the two Click handlers.
    /// </summary>
    private AccionRealizada accion;

    private System.ComponentModel.IContainer components;
    private Button btnCancelar;
    private Button btnAgregarSubitems;
    private Button btnSobreescribir;
    private Label label1;
    
    private SobreescribirInternoForm(string interno) {
      InitializeComponent();
      this.Font = new System.Drawing.Font(System.Drawing.SystemFonts.MessageBoxFont.FontFamily, 10);
      accion = AccionRealizada.Cancelar;

      label1.Text = $"El interno {interno} ya existe. ¿Desea sobreescribirlo o agregar los subitems a la caratula?";
    }

    public static AccionRealizada Mostrar(string interno) {
      using (SobreescribirInternoForm form = new SobreescribirInternoForm(interno)) {
        form.ShowDialog();
        // Read after ShowDialog returns but before the using block disposes the form.
        return form.accion;
      }
    }

    private void btnAgregarSubitems_Click(object sender, EventArgs e) {
      this.accion = AccionRealizada.AgregarSubitems;
      // Setting DialogResult closes the modal dialog, so ShowDialog in Mostrar returns.
      this.DialogResult = DialogResult.OK;
    }

    private void btnSobreescribir_Click(object sender, EventArgs e) {
      this.accion = AccionRealizada.Sobreescribir;
      this.DialogResult = DialogResult.OK;
    }

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// btnCancelar has no Click handler; its DialogResult and the form's CancelButton (Escape)
    /// close the dialog.
    /// </summary>
    private void InitializeComponent() {
      this.btnCancelar = new Button();
      this.btnAgregarSubitems = new Button();
      this.btnSobreescribir = new Button();
      this.label1 = new Label();
      this.SuspendLayout();
      // 
      // btnCancelar
      // 
      this.btnCancelar.Anchor = AnchorStyles.Bottom;
      this.btnCancelar.DialogResult = DialogResult.Cancel;
      this.btnCancelar.Location = new System.Drawing.Point(110, 77);
      this.btnCancelar.Name = "btnCancelar";
      this.btnCancelar.Size = new System.Drawing.Size(75, 43);
      this.btnCancelar.TabIndex = 0;
      this.btnCancelar.Text = "Cancelar";
      this.btnCancelar.UseVisualStyleBackColor = true;
      // 
      // btnAgregarSubitems
      // 
      this.btnAgregarSubitems.Anchor = AnchorStyles.Bottom;
      this.btnAgregarSubitems.Location = new System.Drawing.Point(191, 77);
      this.btnAgregarSubitems.Name = "btnAgregarSubitems";
      this.btnAgregarSubitems.Size = new System.Drawing.Size(153, 43);
      this.btnAgregarSubitems.TabIndex = 1;
      this.btnAgregarSubitems.Text = "Agregar Subitems a Caratula";
      this.btnAgregarSubitems.UseVisualStyleBackColor = true;
      this.btnAgregarSubitems.Click += new EventHandler(this.btnAgregarSubitems_Click);
      // 
      // btnSobreescribir
      // 
      this.btnSobreescribir.Anchor = AnchorStyles.Bottom;
      this.btnSobreescribir.Location = new System.Drawing.Point(350, 77);
      this.btnSobreescribir.Name = "btnSobreescribir";
      this.btnSobreescribir.Size = new System.Drawing.Size(84, 43);
      this.btnSobreescribir.TabIndex = 2;
      this.btnSobreescribir.Text = "Sobreescribir";
      this.btnSobreescribir.UseVisualStyleBackColor = true;
      this.btnSobreescribir.Click += new EventHandler(this.btnSobreescribir_Click);
      // 
      // label1
      // 
      this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.label1.Location = new System.Drawing.Point(13, 13);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(499, 61);
      this.label1.TabIndex = 3;
      this.label1.Text = "label1";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // SobreescribirInternoForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.CancelButton = this.btnCancelar;
      this.ClientSize = new System.Drawing.Size(524, 132);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.btnSobreescribir);
      this.Controls.Add(this.btnAgregarSubitems);
      this.Controls.Add(this.btnCancelar);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SobreescribirInternoForm";
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "¿Desea sobreescribir el interno?";
      this.ResumeLayout(false);
    }
  }
}

/*
 * Shows a modal dialog that asks for one short text value of at most 20 characters, optionally
 * digits only and optionally with an overwrite check box. The static Mostrar methods build the
 * form, show it, then read the trimmed text and the check box after it closes, and dispose it. The
 * text box's Validating handler holds the rules, and the OK handler runs them through
 * ValidateChildren so that a failing entry keeps the dialog open.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Privenex.Zaltano4
{
    public class InputBoxSufijos : Form
    {
        /// <summary>
        /// Set once in the constructor, it drives both the digit-only check in validation and the
        /// zero padding of the returned text.
        /// </summary>
        private readonly bool soloDigitos;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code


        /// <summary>
        /// The Cancel button has CausesValidation false and is the form's CancelButton, so Esc or
        /// Cancel closes the dialog even while the entry is invalid.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel1 = new System.Windows.Forms.Panel();
            checkSobreescribir = new System.Windows.Forms.CheckBox();
            botonCancelar = new System.Windows.Forms.Button();
            botonOK = new System.Windows.Forms.Button();
            txtValor = new System.Windows.Forms.TextBox();
            messageText = new System.Windows.Forms.Label();
            errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(checkSobreescribir);
            panel1.Controls.Add(botonCancelar);
            panel1.Controls.Add(botonOK);
            panel1.Controls.Add(txtValor);
            panel1.Controls.Add(messageText);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(391, 113);
            panel1.TabIndex = 0;
            // 
            // checkSobreescribir
            // 
            checkSobreescribir.AutoSize = true;
            checkSobreescribir.Location = new System.Drawing.Point(150, 50);
            checkSobreescribir.Name = "checkSobreescribir";
            checkSobreescribir.Size = new System.Drawing.Size(87, 17);
            checkSobreescribir.TabIndex = 4;
            checkSobreescribir.Text = "Sobreescribir";
            checkSobreescribir.UseVisualStyleBackColor = true;
            checkSobreescribir.Visible = false;
            // 
            // botonCancelar
            // 
            botonCancelar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            botonCancelar.CausesValidation = false;
            botonCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            botonCancelar.Location = new System.Drawing.Point(70, 77);
            botonCancelar.Name = "botonCancelar";
            botonCancelar.Size = new System.Drawing.Size(75, 23);
            botonCancelar.TabIndex = 3;
            botonCancelar.Text = "Cancelar";
            botonCancelar.UseVisualStyleBackColor = true;
            botonCancelar.Click += new System.EventHandler(botonCancelar_Click);
            // 
            // botonOK
            // 
            botonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            botonOK.Location = new System.Drawing.Point(239, 77);
            botonOK.Name = "botonOK";
            botonOK.Size = new System.Drawing.Size(75, 23);
            botonOK.TabIndex = 2;
            botonOK.Text = "Ingresar";
            botonOK.UseVisualStyleBackColor = true;
            botonOK.Click += new System.EventHandler(botonOK_Click);
            // 
            // txtValor
            // 
            txtValor.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtValor.Location = new System.Drawing.Point(31, 24);
            txtValor.MaxLength = 50;
            txtValor.Name = "txtValor";
            txtValor.Size = new System.Drawing.Size(332, 20);
            txtValor.TabIndex = 1;
            // 
            // messageText
            // 
            messageText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            messageText.Location = new System.Drawing.Point(4, 0);
            messageText.Name = "messageText";
            messageText.Size = new System.Drawing.Size(384, 21);
            messageText.TabIndex = 0;
            messageText.Text = "label1";
            messageText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // InputBoxSufijos
            // 
            AcceptButton = botonOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            CancelButton = botonCancelar;
            ClientSize = new System.Drawing.Size(391, 113);
            Controls.Add(panel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "InputBoxSufijos";
            RightToLeftLayout = true;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Load += new System.EventHandler(InputBox_Load);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtValor;
        private System.Windows.Forms.Button botonOK;
        private System.Windows.Forms.Panel panel1;
        private Button botonCancelar;
        private Label messageText;
        private ErrorProvider errorProvider1;
        private CheckBox checkSobreescribir;

        private InputBoxSufijos(string titulo, string textoMensaje, bool soloDigitos, string valorDefecto, bool habilitarSobreescribir)
        {
            InitializeComponent();
            Text = titulo;
            messageText.Text = textoMensaje;
            txtValor.Validating += ValidacionTextBox;
            botonOK.Click += botonOK_Click;
            this.soloDigitos = soloDigitos;

            // The default is trimmed and cut to its first 20 characters, so a 25-character default
            // keeps 20 and fits the MaxLength of 20 set below, which replaces the designer's 50.
            valorDefecto = valorDefecto?.Trim();
            if(valorDefecto?.Length > 20)
            {
                valorDefecto = valorDefecto?.Substring(0, 20);
            }

            txtValor.Text = valorDefecto;
            txtValor.MaxLength = 20;
            checkSobreescribir.Visible = habilitarSobreescribir;
        }


        private void InputBox_Load(object sender, EventArgs e)
        {
        }

        public static DialogResult Mostrar(string titulo, string textoMensaje, out string cadenaIngresada, bool soloDigitos = false, string valorDefecto = "", Form formPadre = null)
        {
            using (InputBoxSufijos inputBox = new InputBoxSufijos(titulo, textoMensaje, soloDigitos, valorDefecto, false))
            {
                var res = inputBox.ShowDialog(formPadre);
                inputBox.ParentForm?.Activate();

                // The text is read even when the dialog was cancelled, so callers must check the
                // returned result. With soloDigitos it is left-padded with zeros to six
                // characters, so "42" becomes "000042", while seven or more digits stay unchanged.
                cadenaIngresada = soloDigitos ? inputBox.txtValor.Text.Trim().PadLeft(6, '0') : inputBox.txtValor.Text.Trim();
                return res;
            }

        }

        public static DialogResult MostrarConSobreescribir(string titulo, string textoMensaje, out string cadenaIngresada, out bool sobreescribir, bool soloDigitos = false, string valorDefecto = "", Form formPadre = null)
        {
            using (InputBoxSufijos inputBox = new InputBoxSufijos(titulo, textoMensaje, soloDigitos, valorDefecto, true))
            {
                var res = inputBox.ShowDialog(formPadre);
                inputBox.ParentForm?.Activate();

                cadenaIngresada = soloDigitos ? inputBox.txtValor.Text.Trim().PadLeft(6, '0') : inputBox.txtValor.Text.Trim();

                sobreescribir = inputBox.checkSobreescribir.Checked;

                return res;
            }
        }

        private void ValidacionTextBox(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The checks run in order and stop at the first failure. With soloDigitos an empty box
            // passes the digit check, since All is true for no characters, and is then caught by
            // the empty check.
            if (txtValor.Text.Contains('(') || txtValor.Text.Contains(')') || txtValor.Text.Contains('-'))
            {
                errorProvider1.SetError(txtValor, "No se pueden ingresar parentesis o guiones");
                e.Cancel = true;
                return;
            }
            if (soloDigitos && !txtValor.Text.All(char.IsDigit))
            {
                errorProvider1.SetError(txtValor, "Sólo se permiten ingresar números enteros");
                e.Cancel = true;
                return;
            }
            if (string.IsNullOrWhiteSpace(txtValor.Text))
            {
                errorProvider1.SetError(txtValor, "Debe ingresar un valor");
                e.Cancel = true;
                return;
            }
            if (txtValor.Text.Trim().Length > 20)
            {
                errorProvider1.SetError(txtValor, "No se pueden ingresar más de 20 caracteres");
                e.Cancel = true;
                return;
            }
        }

        private void textoMensaje_Click(object sender, EventArgs e)
        {
        }

        private void botonCancelar_Click(object sender, EventArgs e)
        {

        }

        private void botonOK_Click(object sender, EventArgs e)
        {
            if (!ValidateChildren())
            {
                // None keeps the modal dialog open so the user can correct the entry flagged by
                // the error provider.
                DialogResult = DialogResult.None;
                return;
            }
            // Mono closes the dialog on the button's DialogResult before this handler runs, so OK is set here.
            DialogResult = DialogResult.OK;
        }
    }
}

/*
 * A Windows Forms dialog adds, edits or deletes one importer/exporter record: its CUIT, its name
 * and a consulting CUIT picked from a combo. The opener sets the mode through setParent before
 * showing the form. Load fills the combo from all consulting-company entities, sets the title and
 * shortcut labels, and in Update or Delete mode copies the parent's selected object into the
 * fields. The Enter, F11, Insert and Delete keys go through frmEnter to frmInsert, frmUpdate or
 * frmDelete, chosen by mode. Results reach the opener through its cancel flag, which Escape sets
 * to true and the finally blocks of the save methods set to false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Privenex.Util.Crud;
using Privenex.Util.Gui;
using Privenex.Util.Log;
using Privenex.Util;
using Privenex.MOA.WebScraping.DAL;
using Privenex.MOA.WebScraping.DAL.DA;
using Privenex.DAO.Seguimiento.DAL.Entities;

namespace Privenex.MOA.WebScraping.Apps
{
    /// <summary>
    /// Implements IParameters so forms can pass a selected object and a cancel flag to each other;
    /// cmdCuitEmpresaConsulta_Click opens a list form with this form as its parent.
    /// </summary>
    public class frmMOA_CuitImportadores : Form, IParameters
    {
        #region Members.
        /// <summary>
        /// The record being edited. Load, frmUpdate and frmLoad read it again from the parent's
        /// selected object each time, so it always mirrors the parent's current selection.
        /// </summary>
        private Privenex.DAO.Seguimiento.DAL.Entities.MOA_CuitImportadores _MOA_CuitImportadores = null;
        /// <summary>
        /// Assigned in the Load event; frmInsert, frmUpdate and frmDelete use it, so none of them
        /// can run before the form has loaded.
        /// </summary>
        private MOA_CuitImportadoresDA _MOA_CuitImportadoresDA = null;
        /// <summary>
        /// The opener. Load, frmUpdate, frmDelete and frmLoad read its selected object, so
        /// setParent must be called before the form is shown.
        /// </summary>
        private IParameters _parent = null;		
        private Parameters _param = null;		
        /// <summary>
        /// Only stored here; a form that holds this one as its parent reads it back through
        /// getSelectedObject.
        /// </summary>
        private object _selectedObject = null;				
        /// <summary>
        /// Set through cancel() by a child form opened with this form as its parent;
        /// cmdCuitEmpresaConsulta_Click reads it after the picker closes. Defaults to false.
        /// </summary>
        private bool _isCancel = false;
        /// <summary>
        /// Decides the title text, the save path frmEnter takes and the keys that act. frmLoad
        /// switches it to Insert when the parent has no selection.
        /// </summary>
        private CRUD _paramMode;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtCuitImportador;
        private System.Windows.Forms.Label lblCuitImportador;
        private System.Windows.Forms.TextBox txtNombreImportador;
        private System.Windows.Forms.Label lblNombreImportador;
        private System.Windows.Forms.Label lblCuitConsulta;
        private System.Windows.Forms.Label lblShort;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Button cmdCuitEmpresaConsulta;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.ComboBox cboCuitsConsultas;
        #endregion

        #region Constructors.		
        public frmMOA_CuitImportadores()
        {
            InitializeComponent();
        }
        #endregion
        #region Setters and Getters. Abstract Methods.
        public void setSelectedObject(object value){_selectedObject=value;}
        public object getSelectedObject(){return _selectedObject;}	 
        public void setParameters(Parameters value){_param=value;}	
        public Parameters getParameters(){return _param;}
        public void setParent(IParameters parent,CRUD paramMode){_parent=parent;_paramMode=paramMode;}
        public IParameters getParent(){return _parent;}
        public bool isCancel(){return _isCancel;}
        public void cancel(bool value){_isCancel=value;}
        #endregion

        #region "Manage Menuitem and Button ToolBar"
        /// <summary>
        /// True only when every bit of value is set in _toolbar. For example, with _toolbar =
        /// Open|Insert, testing Insert gives true and testing Delete gives false.
        /// </summary>
        private bool isToolBar(eToolBar _toolbar,eToolBar value){return ((_toolbar&value)==value);}
        private void RemoveItemToolBar(string nameItem)
        {
        }
        /// <summary>
        /// Tests each flag on its own, so a combined mask such as AllInsert turns into one item
        /// name for each flag it contains.
        /// </summary>
        protected void RemoveItemToolBar(eToolBar _toolbar)
        {
            if(isToolBar(_toolbar,eToolBar.Open)){RemoveItemToolBar("strBtnOpen");}
            if(isToolBar(_toolbar,eToolBar.Insert)){RemoveItemToolBar("strBtnInsert");}
            if(isToolBar(_toolbar,eToolBar.Delete)){RemoveItemToolBar("strBtnDelete");}
            if(isToolBar(_toolbar,eToolBar.Update)){RemoveItemToolBar("strBtnUpdate");}
            if(isToolBar(_toolbar,eToolBar.Save)){RemoveItemToolBar("strBtnSave");}
            if(isToolBar(_toolbar,eToolBar.Configuration)){RemoveItemToolBar("");}
            if(isToolBar(_toolbar,eToolBar.Search)){RemoveItemToolBar("strBtnSearch");}
            if(isToolBar(_toolbar,eToolBar.Print)){RemoveItemToolBar("strBtnPrint");}
            if(isToolBar(_toolbar,eToolBar.Close)){RemoveItemToolBar("strBtnSalir");}
            if(isToolBar(_toolbar,eToolBar.Select)){RemoveItemToolBar("strBtnSelect");}
            if(isToolBar(_toolbar,eToolBar.EmailGo)){RemoveItemToolBar("strBtnEmailGo");}
            if(isToolBar(_toolbar,eToolBar.ScheduleEdit)){RemoveItemToolBar("strBtnEditSchedule");}
            if(isToolBar(_toolbar,eToolBar.ScheduleDelete)){RemoveItemToolBar("strBtnDeleteSchedule");}
            if(isToolBar(_toolbar,eToolBar.ScheduleAdd)){RemoveItemToolBar("strBtnAddSchedule");}
        }
        /// <summary>
        /// Picks the combined mask that matches the current mode; any other mode matches no case
        /// and removes nothing.
        /// </summary>
        protected void enableToolbar(ToolStrip toolStripBar)
        {
            switch (_paramMode)
            {
                case CRUD.Select: RemoveItemToolBar(eToolBar.AllSelect); break;
                case CRUD.Insert: RemoveItemToolBar(eToolBar.AllInsert); break;
                case CRUD.Update: RemoveItemToolBar(eToolBar.AllUpdate); break;
                case CRUD.Delete: RemoveItemToolBar(eToolBar.AllDelete); break;
            }
        }
        #endregion
	
        #region Manage Load
        /// <summary>
        /// Resets lblShort to "[ESC] Salir " before appending, so repeated calls don't pile up
        /// text. In Delete mode, for example, it shows "[ESC] Salir - [DEL] Borrar y Salir",
        /// matching the key that KeyDown handles in that mode.
        /// </summary>
        private void setTitulo()
        {
            lblShort.Text = "[ESC] Salir ";
            switch (_paramMode)
            {
                case CRUD.Select: 
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando Importador / Exportador."; 
                    break;
                case CRUD.Insert:
                    lblShort.Text += "- [F11] Agregar y Salir";
                    lblTitulo.Text = "Agregando Nuevo Importador / Exportador.";
                    break;
                case CRUD.Update: 
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando El Importador / Exportador."; 
                    break;
                case CRUD.Delete: 
                    lblShort.Text += "- [DEL] Borrar y Salir"; 
                    lblTitulo.Text = "Borrando Importador / Exportador Seleccionada."; 
                    break;
            }
        }		
        void frmMOA_CuitImportadores_Load(object sender, EventArgs e)
        {
            // The data-access object is fetched first, and the combo is filled before frmLoad so
            // FindStringExact can find the stored consulting CUIT.
            _MOA_CuitImportadoresDA = SqlFactoryDA.getMOA_CuitImportadoresDA();
            this.LoadCombos();
            DecorateGui.setFocus(this.Controls);
            DecorateGui.setEnterEventAllControl(this.Controls);
            setTitulo();
            if (_paramMode != CRUD.Insert)
            {
                _MOA_CuitImportadores = (Privenex.DAO.Seguimiento.DAL.Entities.MOA_CuitImportadores)_parent.getSelectedObject();
                if (_MOA_CuitImportadores != null)
                {
                }
            }
            // The body buttons are hidden in every mode, so saving happens through the keyboard
            // shortcuts and the header handlers.
            btnInsert.Visible = false;
            btnDelete.Visible = false;
            btnUpdate.Visible = false;
            // In Select mode only frmLoadFrom runs. Insert leaves the fields empty because of the
            // check on the Update line. Update and Delete fill the fields from the parent's
            // selection.
            switch (_paramMode)
            {
                case CRUD.Select: frmLoadFrom(); break;
                case CRUD.Insert:
                case CRUD.Update: if (_paramMode != CRUD.Insert)frmLoad(); break;
                case CRUD.Delete: frmLoad(); break;
            }
        }
        #endregion
		
        #region Manage Events Header
        /// <summary>
        /// The header and body handlers close the form whatever the save returns; frmEnter closes
        /// only when the result is zero or more.
        /// </summary>
        void strBtnInsert_Click(object sender, EventArgs e)
        {
            frmInsert();
            Close();
        }
        void strBtnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
            Close();
        }
        void strBtnOpen_Click(object sender, EventArgs e)
        {
            frmUpdate();
            Close();
        }
        #endregion
        #region Manage Events Body
        void btnInsert_Click(object sender, EventArgs e)
        {
            frmInsert();
            Close();
        }
		
        /// <summary>
        /// Copies the parent's current selection into the fields again without closing the form.
        /// </summary>
        void btnLoad_Click(object sender, EventArgs e)
        {
            frmLoad();
        }
        void btnUpdate_Click(object sender, EventArgs e)
        {
            frmUpdate();
            Close();
        }
        void btnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
            Close();
        }
        #endregion
        #region Manage Events Form
        /// <summary>
        /// Closes only when there is a parent, so with none Escape does nothing. Setting
        /// cancel(true) tells the opener that nothing was saved.
        /// </summary>
        public void frmClose()
        {
            if (_parent != null)
            {
                _parent.cancel(true);
                Close();
            }
        }
        /// <summary>
        /// KeyPreview is set in InitializeComponent, so these keys reach the form before the
        /// focused control. Return and F11 save in any mode, Insert acts only in Insert mode and
        /// Delete acts only in Delete mode.
        /// </summary>
        private void frmMOA_CuitImportadores_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape: e.Handled = true; frmClose(); break;
                case Keys.Return: frmEnter(); e.Handled = true; break;
                case Keys.Insert:
                    if (_paramMode == CRUD.Insert) { frmEnter(); e.Handled = true; }
                    break;
                case Keys.Delete:
                    if (_paramMode == CRUD.Delete) { frmEnter(); Close(); e.Handled = true; }
                    break;
                case Keys.F11: frmEnter(); e.Handled = true; break;
            }
        }
        void strBtnSalir_Click(object sender, EventArgs e)
        {
            frmClose();
        }		
        void strBtnUpdate_Click(object sender, EventArgs e)
        {
            frmUpdate();
            Close();
        }		
        void strBtnSelect_Click(object sender, EventArgs e)
        {		
        }	
        #endregion		
        /// <summary>
        /// In Insert and Update mode the form closes only when the save returns zero or more, so a
        /// failed validation or a duplicate leaves it open for correction. Delete closes whatever
        /// the outcome. Select inserts a new record and then sets the parent's cancel flag to
        /// false.
        /// </summary>
        public void frmEnter()
        {
            switch (_paramMode)
            {
                case CRUD.Insert: if (frmInsert() >= 0) { Close(); } break;
                case CRUD.Update: if (frmUpdate() >= 0) { Close(); } break;
                case CRUD.Delete: frmDelete(); Close(); break;
                case CRUD.Select:
                    if (frmInsert() >= 0)
                    {
                        Close(); _parent.cancel(false);
                    }
                    break;
            }
        }
        void cmdCuitEmpresaConsulta_Click(object sender,EventArgs e)
        {
            // The picker may add consulting companies, so the combo is reloaded before a selection
            // is made. A picker that sets this form's cancel flag skips the selection.
            // FindStringExact returns -1 when no item matches, which clears the selection.
            frmListMOA_CuitEmpresaConsulta frm=new frmListMOA_CuitEmpresaConsulta();
            frm.setParent(this, CRUD.Select);
            frm.ShowDialog();
            this.LoadCombos();
            if(!isCancel())
            {
                MOA_CuitEmpresaConsulta entity=(MOA_CuitEmpresaConsulta)frm.getSelectedObject();
                if(entity!=null)
                {
                    cboCuitsConsultas.SelectedIndex=cboCuitsConsultas.FindStringExact(entity.ToString());
                }
            }
        }		
        /// <summary>
        /// Sets errors without setting e.Cancel, so focus can still leave the box;
        /// Validation.isValidForm collects the errors later. A blank box gets the required message,
        /// an invalid CUIT gets "Cuit invalido." and a valid one clears the error with an empty
        /// string. Neither argument is read, which is why frmValidate can pass nulls.
        /// </summary>
        void txtCuitImportador_Validating(object sender, CancelEventArgs e)
        {
            if (txtCuitImportador.Text.Trim().Length > 0)
            {
                if (Validation.isValidCuit(txtCuitImportador.Text))
                {
                    errorProvider1.SetError(txtCuitImportador, "");
                }
                else
                {
                    errorProvider1.SetError(txtCuitImportador, "Cuit invalido.");
                }
            }
            else
            {
                errorProvider1.SetError(txtCuitImportador, "Debe ingresar el Cuit del Importador / Exportador.");
            }
        }		
        void txtCuitConsulta_Validating(object sender, CancelEventArgs e)
        {
        }		
        /// <summary>
        /// The combo is a DropDownList, so its Text is non-empty only when an item is selected.
        /// </summary>
        void cboCuitsConsultas_Validating(object sender, CancelEventArgs e)
        {
            if (cboCuitsConsultas.Text.Trim().Length > 0)
            {
                errorProvider1.SetError(cboCuitsConsultas, "");
            }
            else
            {
                errorProvider1.SetError(cboCuitsConsultas, "Seleccione un cuit con el cual realiza las consultas.");
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		
        #region Windows Forms Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMOA_CuitImportadores));
            this.lblCuitImportador = new System.Windows.Forms.Label();
            this.txtCuitImportador = new System.Windows.Forms.TextBox();
            this.lblNombreImportador = new System.Windows.Forms.Label();
            this.txtNombreImportador = new System.Windows.Forms.TextBox();
            this.lblCuitConsulta = new System.Windows.Forms.Label();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblShort = new System.Windows.Forms.Label();
            this.cmdCuitEmpresaConsulta = new System.Windows.Forms.Button();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.cboCuitsConsultas = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCuitImportador
            // 
            this.lblCuitImportador.AutoSize = true;
            this.lblCuitImportador.Location = new System.Drawing.Point(19, 45);
            this.lblCuitImportador.Name = "lblCuitImportador";
            this.lblCuitImportador.Size = new System.Drawing.Size(78, 13);
            this.lblCuitImportador.TabIndex = 2;
            this.lblCuitImportador.Text = "Cuit Importador";
            // 
            // txtCuitImportador
            // 
            this.txtCuitImportador.Location = new System.Drawing.Point(121, 42);
            this.txtCuitImportador.MaxLength = 50;
            this.txtCuitImportador.Name = "txtCuitImportador";
            this.txtCuitImportador.Size = new System.Drawing.Size(150, 20);
            this.txtCuitImportador.TabIndex = 3;
            this.txtCuitImportador.Validating += new System.ComponentModel.CancelEventHandler(this.txtCuitImportador_Validating);
            // 
            // lblNombreImportador
            // 
            this.lblNombreImportador.AutoSize = true;
            this.lblNombreImportador.Location = new System.Drawing.Point(19, 75);
            this.lblNombreImportador.Name = "lblNombreImportador";
            this.lblNombreImportador.Size = new System.Drawing.Size(97, 13);
            this.lblNombreImportador.TabIndex = 4;
            this.lblNombreImportador.Text = "Nombre Importador";
            // 
            // txtNombreImportador
            // 
            this.txtNombreImportador.Location = new System.Drawing.Point(121, 72);
            this.txtNombreImportador.MaxLength = 500;
            this.txtNombreImportador.Name = "txtNombreImportador";
            this.txtNombreImportador.Size = new System.Drawing.Size(150, 20);
            this.txtNombreImportador.TabIndex = 5;
            // 
            // lblCuitConsulta
            // 
            this.lblCuitConsulta.AutoSize = true;
            this.lblCuitConsulta.Location = new System.Drawing.Point(19, 105);
            this.lblCuitConsulta.Name = "lblCuitConsulta";
            this.lblCuitConsulta.Size = new System.Drawing.Size(69, 13);
            this.lblCuitConsulta.TabIndex = 6;
            this.lblCuitConsulta.Text = "Cuit Consulta";
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(435, 117);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(81, 31);
            this.btnInsert.TabIndex = 50;
            this.btnInsert.Text = "Agregar";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(435, 77);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(81, 31);
            this.btnLoad.TabIndex = 50;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(435, 40);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(96, 31);
            this.btnUpdate.TabIndex = 50;
            this.btnUpdate.Text = "Actualizar";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(490, 567);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(130, 31);
            this.btnDelete.TabIndex = 50;
            this.btnDelete.Text = "Borrar";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // lblShort
            // 
            this.lblShort.AutoSize = true;
            this.lblShort.Location = new System.Drawing.Point(87, 140);
            this.lblShort.Name = "lblShort";
            this.lblShort.Size = new System.Drawing.Size(168, 13);
            this.lblShort.TabIndex = 125;
            this.lblShort.Text = "[ESC] Salir  xxxxxxxxxxxxxxxxxxxxx";
            // 
            // cmdCuitEmpresaConsulta
            // 
            this.cmdCuitEmpresaConsulta.Location = new System.Drawing.Point(273, 102);
            this.cmdCuitEmpresaConsulta.Name = "cmdCuitEmpresaConsulta";
            this.cmdCuitEmpresaConsulta.Size = new System.Drawing.Size(23, 22);
            this.cmdCuitEmpresaConsulta.TabIndex = 127;
            this.cmdCuitEmpresaConsulta.Text = "...";
            this.cmdCuitEmpresaConsulta.UseVisualStyleBackColor = true;
            this.cmdCuitEmpresaConsulta.Click += new System.EventHandler(this.cmdCuitEmpresaConsulta_Click);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeader.Controls.Add(this.lblTitulo);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(349, 34);
            this.pnlHeader.TabIndex = 128;
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.Location = new System.Drawing.Point(11, 8);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(215, 13);
            this.lblTitulo.TabIndex = 124;
            this.lblTitulo.Text = "Modificando xxxxxxxx Seleccionadas";
            // 
            // cboCuitsConsultas
            // 
            this.cboCuitsConsultas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCuitsConsultas.FormattingEnabled = true;
            this.cboCuitsConsultas.Location = new System.Drawing.Point(121, 102);
            this.cboCuitsConsultas.Name = "cboCuitsConsultas";
            this.cboCuitsConsultas.Size = new System.Drawing.Size(150, 21);
            this.cboCuitsConsultas.TabIndex = 157;
            this.cboCuitsConsultas.Validating += new System.ComponentModel.CancelEventHandler(this.cboCuitsConsultas_Validating);
            // 
            // frmMOA_CuitImportadores
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(349, 165);
            this.Controls.Add(this.cboCuitsConsultas);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.cmdCuitEmpresaConsulta);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblCuitImportador);
            this.Controls.Add(this.txtCuitImportador);
            this.Controls.Add(this.lblNombreImportador);
            this.Controls.Add(this.txtNombreImportador);
            this.Controls.Add(this.lblCuitConsulta);
            this.Controls.Add(this.lblShort);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmMOA_CuitImportadores";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cuit Importador";
            this.Load += new System.EventHandler(this.frmMOA_CuitImportadores_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMOA_CuitImportadores_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #region Methods
        /// <summary>
        /// Returns 1 after a save and -1 on a validation failure, a duplicate or an exception. The finally block
        /// sets the parent's cancel flag to false on every path.
        /// </summary>
        public int frmUpdate()
        {
            try
            {
                // Runs both validators first, so fields the user never entered still get marked
                // before isValidForm checks them.
                frmValidate();
                if (Validation.isValidForm(this.Controls, errorProvider1))
                {
                    // Uses the parent's current selection rather than the one read in Load; when
                    // there is none, a new entity is built and passed to update.
                    _MOA_CuitImportadores = (Privenex.DAO.Seguimiento.DAL.Entities.MOA_CuitImportadores)_parent.getSelectedObject();
                    if (_MOA_CuitImportadores == null)
                    {
                        _MOA_CuitImportadores = new Privenex.DAO.Seguimiento.DAL.Entities.MOA_CuitImportadores();
                    }
                    // Looks for a duplicate only when the CUIT has changed, so saving a record
                    // without changing its CUIT does not find the record itself. For example,
                    // keeping "A" skips the lookup, while changing it to "B" queries for "B".
                    if (_MOA_CuitImportadores.CuitImportador != txtCuitImportador.Text)
                    {
                        if (_MOA_CuitImportadoresDA.selectByCuitImportador(txtCuitImportador.Text))
                        {
                            MessageBox.Show("El Cuit del Importador esta duplicado");
                            return -1;
                        }
                    }
                    _MOA_CuitImportadores.CuitImportador = txtCuitImportador.Text;
                    _MOA_CuitImportadores.NombreImportador = txtNombreImportador.Text;
                    // With no combo selection, CuitConsulta keeps whatever value the entity
                    // already had.
                    if(cboCuitsConsultas.SelectedItem!=null)
                    {
                        _MOA_CuitImportadores.CuitConsulta = ((MOA_CuitEmpresaConsulta)cboCuitsConsultas.SelectedItem).Cuit;
                    }
                    _MOA_CuitImportadoresDA.update(_MOA_CuitImportadores);
                    _parent.cancel(false);
                    return 1;
                }
                // Puts a general message on the CUIT box in place of its specific message,
                // whichever field failed.
                errorProvider1.SetError(txtCuitImportador, "Debe ingresar los datos resaltados.");
                return -1;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("frmMOA_CuitImportadores->frmUpdate() error:" + e.Message);
                MessageBox.Show(e.Message, "frmMOA_CuitImportadores->frmUpdate()");
                return -1;
            }
            finally { if (_parent != null) { _parent.cancel(false); } }
        }
		
        /// <summary>
        /// Calls the Validating handlers directly with null arguments; this works because both
        /// handlers read the controls and not their arguments.
        /// </summary>
        private void frmValidate()
        {
            cboCuitsConsultas_Validating(null,null);
            txtCuitImportador_Validating(null, null);
        }		
        /// <summary>
        /// Returns insert's result for a new CUIT and -1 for invalid input, a duplicate or an
        /// exception; frmEnter treats zero or more as success.
        /// </summary>
        public int frmInsert()
        {
            try
            {
                frmValidate();
                if (Validation.isValidForm(this.Controls, errorProvider1))
                {
                    MOA_CuitImportadores entity = new Privenex.DAO.Seguimiento.DAL.Entities.MOA_CuitImportadores();
                    entity.CuitImportador = txtCuitImportador.Text;
                    entity.NombreImportador = txtNombreImportador.Text;
                    if(cboCuitsConsultas.SelectedItem!=null)
                    {
                        entity.CuitConsulta = ((MOA_CuitEmpresaConsulta)cboCuitsConsultas.SelectedItem).Cuit;
                    }
                    // New records start with Seleccionado at 0.
                    entity.Seleccionado = 0;
                    // Checks for the CUIT before inserting, through a data-access object taken
                    // fresh from the factory rather than the field.
                    if (!SqlFactoryDA.getMOA_CuitImportadoresDA().selectByCuitImportador(entity.CuitImportador))
                    {
                        return _MOA_CuitImportadoresDA.insert(entity);
                    }
                    MessageBox.Show("El Cuit del Importador / Exportador esta duplicado.");
                    return -1;
                }
                errorProvider1.SetError(txtCuitImportador, "Debe ingresar los datos resaltados.");
                return -1;
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("frmMOA_CuitImportadores->frmInsert() error:" + e.Message);
                MessageBox.Show(e.Message, "frmMOA_CuitImportadores->frmInsert");
                return -1;
            }
            finally { if (_parent != null) { _parent.cancel(false); } }
        }		
        public void frmDelete()
        {
            try
            {
                // When the parent's selection is null or not this entity type, the as cast yields
                // null and reading Id throws; the catch logs the error and shows it.
                _MOA_CuitImportadoresDA.deleteById((_parent.getSelectedObject() as
                                 Privenex.DAO.Seguimiento.DAL.Entities.MOA_CuitImportadores).Id);
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("frmMOA_CuitImportadores->frmDelete() error:" + e.Message);
                MessageBox.Show(e.Message, "frmMOA_CuitImportadores->frmDelete()");
            }
            finally { if (_parent != null) { _parent.cancel(false); } }
        }
        /// <summary>
        /// Copies the parent's selection into the fields. With no selection it switches the mode to
        /// Insert, so the next frmEnter inserts a record instead of updating one.
        /// </summary>
        public void frmLoad()
        {
            try
            {
                _MOA_CuitImportadores = null;
                _MOA_CuitImportadores = (Privenex.DAO.Seguimiento.DAL.Entities.MOA_CuitImportadores)_parent.getSelectedObject();
                if (_MOA_CuitImportadores != null)
                {
                    txtCuitImportador.Text = _MOA_CuitImportadores.CuitImportador;
                    txtNombreImportador.Text = _MOA_CuitImportadores.NombreImportador;
                    // Finds the consulting entity for the stored CUIT and selects it by its
                    // display text, which needs LoadCombos to have run first.
                    MOA_CuitEmpresaConsulta entity = SqlFactoryDA.getMOA_CuitEmpresaConsultaDA().selectByCuit(_MOA_CuitImportadores.CuitConsulta);
                    if(entity!=null)
                    {
                        cboCuitsConsultas.SelectedIndex=cboCuitsConsultas.FindStringExact(entity.ToString());
                    }
                    
                }
                else
                {
                    _paramMode = CRUD.Insert;
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("frmMOA_CuitImportadores->frmLoad() error:" + e.Message);
                MessageBox.Show(e.Message, "frmMOA_CuitImportadores->frmLoad()");
            }
            finally { if (_parent != null) { _parent.cancel(false); } }
        }
        public void frmLoadFrom()
        {
            MessageBox.Show("Implementar el load segun la clave foranea", "frmMOA_CuitImportadores->frmLoadFrom()");
        }
        /// <summary>
        /// Clears the combo and adds the entities themselves as items, so their ToString text is
        /// what shows and what FindStringExact matches. A null list leaves the combo empty.
        /// </summary>
        private void LoadCombos()
        {
            List<MOA_CuitEmpresaConsulta> lst=SqlFactoryDA.getMOA_CuitEmpresaConsultaDA().selectAll();
            cboCuitsConsultas.Items.Clear();
            if(lst!=null)
            {
                foreach(MOA_CuitEmpresaConsulta entity in lst)
                {
                    cboCuitsConsultas.Items.Add(entity);
                }
            }            
        }
        #endregion

        /// <summary>
        /// Reads the Tag of the current cell's row as an int and returns -1 for an empty grid. A
        /// null Tag converts to 0 through Convert.ToInt32.
        /// </summary>
        private int getTagFromSelectedRow(DataGridView dgv)
        {
            if (dgv.RowCount > 0)
            {
                int id;
                DataGridViewCell dc = dgv.CurrentCell;
                id = Convert.ToInt32(dgv.Rows[dc.RowIndex].Tag);
                return id;
            }
            return -1;
        }
    }
}

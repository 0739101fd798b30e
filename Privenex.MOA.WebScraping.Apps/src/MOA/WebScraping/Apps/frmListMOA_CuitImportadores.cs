using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.Util.Crud;
using Privenex.MOA.WebScraping.DAL;
using Privenex.DAO.Seguimiento.DAL.Entities;

namespace Privenex.MOA.WebScraping.Apps
{
    /// <summary>
    /// Lista de Importadores / Exportadores: Agregar, Modificar y Borrar abren frmMOA_CuitImportadores con
    /// este formulario como padre (el registro elegido es getSelectedObject()).
    /// </summary>
    public class frmListMOA_CuitImportadores : Form, IParameters
    {
        #region Members.
        private IParameters _parent = null;
        private Parameters _param = null;
        private object _selectedObject = null;
        private bool _isCancel = false;
        private CRUD _paramMode = CRUD.MAINTENANCE;
        private DataGridView dgvLista;
        private FlowLayoutPanel pnlBotones;
        #endregion

        #region Constructors.
        public frmListMOA_CuitImportadores()
        {
            Text = "Importadores / Exportadores";
            Width = 620;
            Height = 400;
            KeyPreview = true;
            StartPosition = FormStartPosition.CenterScreen;
            dgvLista = new DataGridView { Name = "dgvLista", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            dgvLista.Columns.Add("CuitImportador", "Cuit Importador");
            dgvLista.Columns.Add("NombreImportador", "Nombre Importador");
            dgvLista.Columns.Add("CuitConsulta", "Cuit Consulta");
            dgvLista.DoubleClick += (s, e) => abrir(CRUD.Update);
            pnlBotones = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            agregarBoton("btnAgregar", "Agregar", (s, e) => abrir(CRUD.Insert));
            agregarBoton("btnModificar", "Modificar", (s, e) => abrir(CRUD.Update));
            agregarBoton("btnBorrar", "Borrar", (s, e) => abrir(CRUD.Delete));
            agregarBoton("btnSalir", "Salir", (s, e) => Close());
            Controls.Add(dgvLista);
            Controls.Add(pnlBotones);
            Load += (s, e) => cargarLista();
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) { e.Handled = true; Close(); } };
        }
        #endregion

        #region Setters and Getters. Abstract Methods.
        public void setSelectedObject(object value) { _selectedObject = value; }
        public object getSelectedObject() { return _selectedObject; }
        public void setParameters(Parameters value) { _param = value; }
        public Parameters getParameters() { return _param; }
        public void setParent(IParameters parent, CRUD paramMode) { _parent = parent; _paramMode = paramMode; }
        public IParameters getParent() { return _parent; }
        public bool isCancel() { return _isCancel; }
        public void cancel(bool value) { _isCancel = value; }
        #endregion

        #region Methods
        private void agregarBoton(string nombre, string texto, EventHandler click)
        {
            Button btn = new Button { Name = nombre, Text = texto, AutoSize = true };
            btn.Click += click;
            pnlBotones.Controls.Add(btn);
        }

        public void cargarLista()
        {
            dgvLista.Rows.Clear();
            List<MOA_CuitImportadores> lst = SqlFactoryDA.getMOA_CuitImportadoresDA().selectAll();
            if (lst != null)
            {
                foreach (MOA_CuitImportadores entity in lst)
                {
                    int i = dgvLista.Rows.Add(entity.CuitImportador, entity.NombreImportador, entity.CuitConsulta);
                    dgvLista.Rows[i].Tag = entity;
                }
            }
        }

        /// <summary>Abre el formulario del importador en el modo dado; Modificar y Borrar necesitan una fila elegida.</summary>
        public void abrir(CRUD modo)
        {
            _selectedObject = dgvLista.CurrentRow == null ? null : dgvLista.CurrentRow.Tag;
            if (modo != CRUD.Insert && _selectedObject == null)
            {
                return;
            }
            if (modo == CRUD.Insert)
            {
                _selectedObject = null;
            }
            frmMOA_CuitImportadores frm = new frmMOA_CuitImportadores();
            frm.setParent(this, modo);
            frm.ShowDialog(this);
            cargarLista();
        }
        #endregion
    }
}

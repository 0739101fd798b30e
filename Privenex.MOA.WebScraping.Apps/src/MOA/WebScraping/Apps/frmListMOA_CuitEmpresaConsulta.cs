using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Privenex.Util.Crud;
using Privenex.MOA.WebScraping.DAL;
using Privenex.DAO.Seguimiento.DAL.Entities;

namespace Privenex.MOA.WebScraping.Apps
{
    /// <summary>
    /// Lista de los Cuit con los que se realizan las consultas. En modo Select, Enter o doble click elige la
    /// fila (getSelectedObject()) y ESC cancela; el resultado se informa al padre con cancel().
    /// </summary>
    public class frmListMOA_CuitEmpresaConsulta : Form, IParameters
    {
        #region Members.
        private IParameters _parent = null;
        private Parameters _param = null;
        private object _selectedObject = null;
        private bool _isCancel = false;
        private CRUD _paramMode = CRUD.MAINTENANCE;
        private DataGridView dgvLista;
        #endregion

        #region Constructors.
        public frmListMOA_CuitEmpresaConsulta()
        {
            Text = "Cuit Consultas";
            Width = 460;
            Height = 320;
            KeyPreview = true;
            StartPosition = FormStartPosition.CenterParent;
            dgvLista = new DataGridView { Name = "dgvLista", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            dgvLista.Columns.Add("Cuit", "Cuit");
            dgvLista.Columns.Add("Nombre", "Nombre");
            dgvLista.DoubleClick += (s, e) => seleccionar();
            Controls.Add(dgvLista);
            Load += (s, e) => cargarLista();
            KeyDown += frmListMOA_CuitEmpresaConsulta_KeyDown;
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
        private void frmListMOA_CuitEmpresaConsulta_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape: e.Handled = true; if (_parent != null) { _parent.cancel(true); } Close(); break;
                case Keys.Return: e.Handled = true; seleccionar(); break;
            }
        }

        public void cargarLista()
        {
            dgvLista.Rows.Clear();
            List<MOA_CuitEmpresaConsulta> lst = SqlFactoryDA.getMOA_CuitEmpresaConsultaDA().selectAll();
            if (lst != null)
            {
                foreach (MOA_CuitEmpresaConsulta entity in lst)
                {
                    int i = dgvLista.Rows.Add(entity.Cuit, entity.Nombre);
                    dgvLista.Rows[i].Tag = entity;
                }
            }
        }

        public void seleccionar()
        {
            if (_paramMode != CRUD.Select || dgvLista.CurrentRow == null)
            {
                return;
            }
            _selectedObject = dgvLista.CurrentRow.Tag;
            if (_parent != null)
            {
                _parent.cancel(false);
            }
            Close();
        }
        #endregion
    }
}

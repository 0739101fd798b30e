/*
 * Abstract base for the annex forms. Subclasses create Campo fields, pass them to AgregarCampo
 * during OnLoad before calling base.OnLoad, and implement the methods that copy values between the
 * fields and DatosWebService or DatosSYDELIA objects. AgregarCampo places each field in the next
 * cell of a table panel, row by row, and subscribes to its EventoEnter so the keystroke is
 * re-raised through EventoEnterCampo. Base OnLoad then sizes each row from the fields' Altura and
 * numbers their tab order, so a field added after load gets neither.
 */
using System.ComponentModel;
using System.Linq;
using privenex.simi.entidades;
using privenex.simi.cliente.DA;
using System.Windows.Forms;
using System.Collections.Generic;
using System;

namespace privenex.simi.cliente
{
    /// <summary>
    /// Clase base, para controles individuales de anexos
    /// </summary>
    public abstract class ControlAnexo : UserControl
    {
        /// <summary>
        /// NUMERO DE ANEXO
        /// </summary>
        public string anexo { get; protected set; }

        /// <summary>
        /// Fields in the order they were added; that index decides the table cell, the row whose
        /// height it affects and its tab index.
        /// </summary>
        private List<Campo> CamposAgregados;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel panelCamposAgregados;

        /// <summary>
        /// Initializes a new instance of the <see cref="ControlAnexo"/> class.
        /// </summary>
        /// <param name="anexo">The anexo.</param>
        public ControlAnexo(string anexo)
  
        {
            InitializeComponent();
            CamposAgregados = new List<Campo>();
            // Drops the designer's single percent row style so that AjustarAlturaFilas can add one
            // absolute style per row.
            panelCamposAgregados.RowStyles.Clear();
            this.anexo = anexo;

        }

        /// <summary>
        /// Called when [load].
        /// </summary>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            AjustarAlturaFilas();
            AsignarTabStops();
        }

        /// <summary>
        /// Asignars the tab stops.
        /// </summary>
        private void AsignarTabStops()
        {
            for (int i = 0; i < CamposAgregados.Count; i++) {
                // Numbers fields from 9 upward in the order they were added; for example, the
                // third field gets 8 + 2 + 1 = 11.
                CamposAgregados[i].TabIndex = 8 + i + 1;
            }
        }

        /// <summary>
        /// Agregars the campo.
        /// </summary>
        /// <param name="campo">The campo.</param>
        protected void AgregarCampo(Campo campo)
        {
            campo.Dock = DockStyle.Fill;
            campo.EventoEnter += campo_EventoEnter;
            CamposAgregados.Add(campo);

            // Opens a new row only when every cell is taken. With one column, the first field goes
            // to row 0 and each later field adds a row; with two columns, fields fill (0,0) and
            // (1,0) before a new row opens.
            if (panelCamposAgregados.RowCount * panelCamposAgregados.ColumnCount < CamposAgregados.Count) {
                panelCamposAgregados.RowCount++;
                panelCamposAgregados.Controls.Add(campo, 0, panelCamposAgregados.RowCount - 1);
            } else {
                int iColActual;
                // Count modulo ColumnCount gives the 1-based column of the new field, and 0 means
                // the last column.
                if (CamposAgregados.Count % panelCamposAgregados.ColumnCount == 0) {
                    iColActual = panelCamposAgregados.ColumnCount - 1;
                } else {
                    iColActual = CamposAgregados.Count % panelCamposAgregados.ColumnCount - 1;
                }
                panelCamposAgregados.Controls.Add(campo, iColActual, panelCamposAgregados.RowCount - 1);
            }

        }


        private void campo_EventoEnter(object sender, KeyEventArgs e)
        {
            // Forwards the field's event with the field as sender, so handlers can tell which
            // Campo raised it.
            if (EventoEnterCampo != null) {
                this.EventoEnterCampo(sender, e);
            }
        }

        public event KeyEventHandler EventoEnterCampo;

        /// <summary>
        /// When [enter].
        /// </summary>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected override void OnEnter(System.EventArgs e)
        {
            // Moves focus to the first added field. First throws InvalidOperationException if no
            // field has been added.
            CamposAgregados.First().Select();
        }

        /// <summary>
        /// Ajustars the altura filas.
        /// </summary>
        private void AjustarAlturaFilas()
        {
            for (int i = 0; i < panelCamposAgregados.RowCount; i++) {
                int alturaActual = 0;
                // Scans the fields that occupy row i and keeps the tallest Altura plus 10 pixels;
                // a row holding fields of Altura 20 and 40 gets an absolute height of 50.
                for (int j = i * panelCamposAgregados.ColumnCount; j < (i + 1) * panelCamposAgregados.ColumnCount; j++) {
                    if (CamposAgregados.Count > j) {
                        alturaActual = Math.Max(alturaActual, CamposAgregados[j].Altura + 10);
                    }
                }
                panelCamposAgregados.RowStyles.Add(new RowStyle(SizeType.Absolute, alturaActual));
            }
            this.panelCamposAgregados.AutoScroll = true;
        }

        /// <summary>
        /// Cargars los datos.
        /// </summary>
        /// <param name="datos">The datos.</param>
        public virtual void CargarDatos(DatosWebService datos) { }

        /// <summary>
        /// Guardars the datos controles.
        /// </summary>
        /// <param name="datos">-- a llenar losdatos</param>
        public abstract void CargarDatosGuardados(DatosSYDELIA datos);

        public abstract void ObtenerDatosCargados(DatosWebService datos);

        public abstract void ObtenerDatosCargadosParaGuardar(DatosSYDELIA datos);

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelCamposAgregados = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // panelCamposAgregados
            // 
            this.panelCamposAgregados.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelCamposAgregados.ColumnCount = 1;
            this.panelCamposAgregados.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelCamposAgregados.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelCamposAgregados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCamposAgregados.Location = new System.Drawing.Point(0, 0);
            this.panelCamposAgregados.Name = "panelCamposAgregados";
            this.panelCamposAgregados.RowCount = 1;
            this.panelCamposAgregados.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelCamposAgregados.Size = new System.Drawing.Size(100, 100);
            this.panelCamposAgregados.TabIndex = 2;
            // 
            // ControlAnexo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelCamposAgregados);
            this.DoubleBuffered = true;
            this.Name = "ControlAnexo";
            this.Size = new System.Drawing.Size(100, 100);
            this.ResumeLayout(false);
        }
    }
}

using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Privenex.Zaltano4.Forms
{
    /// <summary>
    /// Pestaña "Carpeta" de PantallaPrincipalCaratulaControl: los datos de la carpeta (aduana, origen, vendedor,
    /// importador, referencia, mercadería, arribo) y sus referencias libres. Se guarda con <see cref="GuardarCambios"/>
    /// (UpdateDatosCarpeta, con el lock de la carpeta) al dejar la pestaña o la carpeta.
    /// </summary>
    public partial class DatosCarpetaControl : UserControl
    {
        public event EventHandler EventoBotonPlantillas;

        private string interno;
        private bool huboCambios;
        private BindingList<ReferenciaCaratula> referencias = new BindingList<ReferenciaCaratula>();
        private readonly CustomTextBox txtAduana = Txt("txtAduana", 60), txtPaisOrigen = Txt("txtPaisOrigen", 60), txtVendedor = Txt("txtVendedor"),
            txtCuitImportador = Txt("txtCuitImportador", 120), txtVuestraReferencia = Txt("txtVuestraReferencia", 200),
            txtDescripcionMercaderia = Txt("txtDescripcionMercaderia", 360), txtFechaArriboAprox = Txt("txtFechaArriboAprox");
        private readonly Label lblTipoOperacion = new Label { Name = "lblTipoOperacion", AutoSize = true, Margin = new Padding(3, 6, 3, 3) };
        private readonly DataGridView gridReferencias = new DataGridView { Name = "gridReferencias", Dock = DockStyle.Fill, AutoGenerateColumns = false, RowHeadersVisible = false };
        private readonly Button btnPlantillas = new Button { Name = "btnPlantillas", Text = "Plantillas", AutoSize = true };

        public DatosCarpetaControl()
        {
            gridReferencias.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(ReferenciaCaratula.Nombre), HeaderText = "Referencia", Width = 200 });
            gridReferencias.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = nameof(ReferenciaCaratula.Valor), HeaderText = "Valor", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            var flujo = new FlowLayoutPanel { Dock = DockStyle.Top, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true };
            flujo.Controls.AddRange(new Control[] {
                Fila("Tipo de operación", lblTipoOperacion),
                Fila("Aduana", txtAduana),
                Fila("País de origen", txtPaisOrigen),
                Fila("Vendedor", txtVendedor),
                Fila("Importador (CUIT)", txtCuitImportador),
                Fila("Vuestra referencia", txtVuestraReferencia),
                Fila("Descripción de la mercadería", txtDescripcionMercaderia),
                Fila("Fecha de arribo aproximada", txtFechaArriboAprox),
                Fila("Referencias", btnPlantillas) });
            Controls.Add(gridReferencias);
            Controls.Add(flujo);
            foreach (var t in new[] { txtAduana, txtPaisOrigen, txtVendedor, txtCuitImportador, txtVuestraReferencia, txtDescripcionMercaderia, txtFechaArriboAprox })
                t.TextChanged += (s, e) => huboCambios = true;
            gridReferencias.CellValueChanged += (s, e) => huboCambios = true;
            gridReferencias.UserDeletedRow += (s, e) => huboCambios = true;
            btnPlantillas.Click += (s, e) => EventoBotonPlantillas?.Invoke(this, EventArgs.Empty);
        }

        public async Task CargarDatosCarpeta(string interno)
        {
            await Util.Try(async () =>
            {
                var caratula = await Program.GetMongoDA().SelectCaratula(interno);
                this.interno = interno;
                lblTipoOperacion.Text = caratula?.TipoOperacion ?? caratula?.CodigoTipoOperacion;
                txtAduana.Text = caratula?.CodigoAduana;
                txtPaisOrigen.Text = caratula?.CodigoPaisOrigen;
                txtVendedor.Text = caratula?.CodigoVendedor;
                txtCuitImportador.Text = caratula?.CuitImportador;
                txtVuestraReferencia.Text = caratula?.IdentificadorExterno;
                txtDescripcionMercaderia.Text = caratula?.DescripcionMercaderiaCaratula;
                txtFechaArriboAprox.Text = caratula?.FechaArriboAprox?.ToShortDateString();
                referencias = new BindingList<ReferenciaCaratula>(caratula?.Referencias ?? new List<ReferenciaCaratula>()) { AllowNew = true };
                gridReferencias.DataSource = referencias;
                huboCambios = false;
                Enabled = true;
            }, "Error al cargar los datos de la carpeta " + interno);
        }

        /// <summary>
        /// Guarda lo cambiado. Devuelve si se puede dejar la pestaña: sin cambios, o guardados; falso si la fecha no es
        /// válida, otro usuario tiene la carpeta o el servidor rechaza los datos.
        /// </summary>
        public async Task<bool> GuardarCambios()
        {
            if (!huboCambios || interno == null)
                return true;
            gridReferencias.EndEdit();
            if (!string.IsNullOrWhiteSpace(txtFechaArriboAprox.Text) && txtFechaArriboAprox.GetDate() == null)
            {
                MessageBox.Show("La fecha de arribo debe ser una fecha", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return await Util.Try(async () =>
            {
                var da = Program.GetMongoDA();
                if (!await da.ObtenerLock(TipoLock.Carpeta, interno))
                {
                    MessageBox.Show($"No se pueden guardar los datos porque otro usuario está modificando la carpeta {interno}", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                var (exito, error) = await da.UpdateDatosCarpeta(new DatosCarpeta
                {
                    Carpeta = interno,
                    CodigoAduana = Texto(txtAduana)?.ToUpper(),
                    CodigoPaisOrigen = Texto(txtPaisOrigen)?.ToUpper(),
                    CodigoVendedor = Texto(txtVendedor),
                    CuitImportador = Texto(txtCuitImportador),
                    VuestraReferencia = Texto(txtVuestraReferencia),
                    DescripcionMercaderiaCaratula = Texto(txtDescripcionMercaderia),
                    FechaArriboAprox = txtFechaArriboAprox.GetDate(),
                    Referencias = referencias.Where(r => !string.IsNullOrWhiteSpace(r.Nombre))
                        .Select(r => new DatosCarpeta.ReferenciaCaratula { Nombre = r.Nombre.Trim(), Valor = r.Valor }).ToList()
                });
                if (!exito)
                {
                    MessageBox.Show(error, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                huboCambios = false;
                return true;
            }, "Error al guardar los datos de la carpeta " + interno);
        }

        public void SetBloqueada(bool bloqueada)
        {
            foreach (var t in new[] { txtAduana, txtPaisOrigen, txtVendedor, txtCuitImportador, txtVuestraReferencia, txtDescripcionMercaderia, txtFechaArriboAprox })
                t.ReadOnly = bloqueada;
            gridReferencias.ReadOnly = bloqueada;
            gridReferencias.AllowUserToAddRows = gridReferencias.AllowUserToDeleteRows = !bloqueada;
            btnPlantillas.Enabled = !bloqueada;
        }

        /// <summary>Suma las referencias de una plantilla que la carpeta todavía no tiene (por nombre).</summary>
        public void AgregarReferencias(List<ReferenciaCaratula> nuevas)
        {
            foreach (var nueva in nuevas.Where(n => !referencias.Any(r => r.Nombre == n.Nombre)))
                referencias.Add(new ReferenciaCaratula { Nombre = nueva.Nombre, Valor = nueva.Valor });
            huboCambios = true;
        }

        private static string Texto(TextBox t) => string.IsNullOrWhiteSpace(t.Text) ? null : t.Text.Trim();

        private static CustomTextBox Txt(string nombre, int ancho = 100) => new CustomTextBox { Name = nombre, Width = ancho };

        private static FlowLayoutPanel Fila(string rotulo, params Control[] controles)
        {
            var fila = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(0) };
            fila.Controls.Add(new Label { Text = rotulo, Width = 200, Margin = new Padding(3, 6, 3, 3) });
            fila.Controls.AddRange(controles);
            return fila;
        }
    }
}

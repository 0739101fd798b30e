using System;
using System.Linq;
using System.Windows.Forms;
using Privenex.LibProcesoSelderix;
using Privenex.LibProcesoSelderix.Entidades;

namespace Privenex.ProcesoSelderix
{
    /// <summary>
    /// Datos de una caratula de Selderix y sus articulos. Se pueden corregir NCM, sufijos y kilos de
    /// los articulos (se vuelven a validar al guardar), elegir sufijos de la lista del NCM, exportar
    /// los articulos (listado o para Interlog), ver las intervenciones y transferir la caratula a Zaltano.
    /// </summary>
    public class FormDatosCaratula : UserControl, IPantallaSecundaria
    {
        public event EventHandler EventoVolver;
        public event EventHandler<CaratulaSelderixEventArgs> EventoBotonIntervenciones;

        private readonly Label lblCaratula = new Label { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(4) };
        private readonly DataGridView grilla = ControlesComunes.Grilla();
        private CaratulaSelderix caratula;

        public FormDatosCaratula()
        {
            grilla.ReadOnly = false;
            grilla.AutoGenerateColumns = false;
            foreach (var propiedad in new[] { "LineaNro", "ArticuloNro", "Descripcion", "Ncm", "Sufijos", "Cantidad", "UnidadDeclarada", "PrecioUnitario", "Total", "KgNeto", "PaisOrigen", "NroFactura", "Estado" })
            {
                grilla.Columns.Add(new DataGridViewTextBoxColumn { Name = propiedad, HeaderText = propiedad, DataPropertyName = propiedad,
                    ReadOnly = propiedad != "Ncm" && propiedad != "Sufijos" && propiedad != "KgNeto" });
            }
            Controls.Add(grilla);
            Controls.Add(lblCaratula);
            Controls.Add(ControlesComunes.Barra(DockStyle.Bottom, ControlesComunes.Boton("Volver", (s, e) => LlamarEventoVolver()),
                ControlesComunes.Boton("Guardar articulos", btnGuardar_Click),
                ControlesComunes.Boton("Sufijos...", btnSufijos_Click),
                ControlesComunes.Boton("Intervenciones", (s, e) => { if (caratula != null && EventoBotonIntervenciones != null) EventoBotonIntervenciones(this, new CaratulaSelderixEventArgs(caratula.Interno)); }),
                ControlesComunes.Boton("Exportar articulos", (s, e) => ControlesComunes.ExportarExcel(this, caratula.Interno, path => Excel.GenerarExcelReporteArticulosSelderix("Articulos del interno " + caratula.Interno, caratula.Articulos.OrderBy(a => a.LineaNro).ToList(), path))),
                ControlesComunes.Boton("Exportar para Interlog", (s, e) => ControlesComunes.ExportarExcel(this, caratula.Interno, path => Excel.ExportarArticulosSelderixAExcelParaInterlog(caratula.Interno, path))),
                ControlesComunes.Boton("Transferir a Zaltano", btnTransferir_Click)));
        }

        public void CargarCaratula(string interno)
        {
            try
            {
                using (var da = new ProcesoSelderixDA())
                {
                    caratula = da.SeleccionarCaratula(interno);
                }
                lblCaratula.Text = "Interno " + caratula.Interno + " - " + caratula.TipoOperacion + " - Referencia " + caratula.ReferenciaSelderix +
                    " - " + caratula.MensajeEstado + " - Transporte " + caratula.MedioTransporte + " " + caratula.Transportista +
                    " - Transferido " + (caratula.Transferido ? "Sí" : "No");
                grilla.DataSource = caratula.Articulos.OrderBy(a => a.LineaNro).ToList();
            }
            catch (Exception ex)
            {
                Program.log.Error("Error al cargar la caratula " + interno, ex);
                MessageBoxConTextbox.Mostrar("Hubo un error al cargar la caratula", ex.Message, "Error", MessageBoxIcon.Error);
            }
        }

        public void LlamarEventoVolver()
        {
            if (EventoVolver != null)
                EventoVolver(this, EventArgs.Empty);
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            grilla.EndEdit();
            try
            {
                using (var da = new ProcesoSelderixDA())
                {
                    foreach (var articulo in caratula.Articulos)
                    {
                        articulo.Validar();
                        da.ModificarArticuloSelderix(articulo);
                    }
                    da.GuardarCambios();
                }
                grilla.Refresh();
            }
            catch (Exception ex)
            {
                Program.log.Error("Error al guardar los articulos de " + caratula.Interno, ex);
                MessageBoxConTextbox.Mostrar("Hubo un error al guardar los articulos", ex.Message, "Error", MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Arma los sufijos del articulo elegido pidiendo, para cada sufijo que requiere su NCM, el
        /// valor de la lista de sufijos de Zaltano.
        /// </summary>
        private void btnSufijos_Click(object sender, EventArgs e)
        {
            if (grilla.SelectedRows.Count == 0)
                return;
            var articulo = (ArticuloSelderix)grilla.SelectedRows[0].DataBoundItem;
            using (var zaltano = new ZaltanoDA())
            {
                var sufijos = zaltano.ObtenerSufijos(articulo.Ncm);
                var elegidos = new System.Collections.Generic.List<string>();
                foreach (var grupo in sufijos.GroupBy(s => s.SUFIJO.Substring(0, 2)))
                {
                    var lista = grupo.ToList();
                    int seleccion;
                    if (ListBoxSufijos.Mostrar("Sufijo " + grupo.Key + " del NCM " + articulo.Ncm, lista, out seleccion) != DialogResult.OK || seleccion < 0)
                        return;
                    elegidos.Add(lista[seleccion].SUFIJO);
                }
                articulo.Sufijos = string.Join("-", elegidos);
            }
            grilla.Refresh();
        }

        private void btnTransferir_Click(object sender, EventArgs e)
        {
            try
            {
                TransferenciaZaltano.TransferirCaratulaAZaltano(caratula.Interno);
                MessageBox.Show("Se transfirio el interno " + caratula.Interno + " a Zaltano", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                CargarCaratula(caratula.Interno);
            }
            catch (Exception ex)
            {
                Program.log.Error("Error al transferir " + caratula.Interno, ex);
                MessageBoxConTextbox.Mostrar("Hubo un error al transferir la caratula a Zaltano", ex.Message, "Error", MessageBoxIcon.Error);
            }
        }
    }
}

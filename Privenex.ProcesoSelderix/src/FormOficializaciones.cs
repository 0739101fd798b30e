using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Privenex.LibProcesoSelderix;
using Privenex.LibProcesoSelderix.Entidades;

namespace Privenex.ProcesoSelderix
{
    /// <summary>
    /// Oficializaciones del periodo (Consulta Operaciones) con su estado de devolucion a Selderix.
    /// Enviar devolucion arma el XML de devolucion del despacho elegido (SIMI o expo), lo envia y
    /// guarda los archivos; un despacho que no se puede devolver se marca con sus observaciones.
    /// </summary>
    public class FormOficializaciones : UserControl, IPantallaSecundaria
    {
        public event EventHandler EventoVolver;

        private readonly DataGridView grilla = ControlesComunes.Grilla();
        private readonly TextBox txtBusqueda = new TextBox { Width = 120 };
        private readonly DateTimePicker dateDesde = new DateTimePicker { Format = DateTimePickerFormat.Short, Value = DateTime.Today.AddMonths(-1) };
        private readonly DateTimePicker dateHasta = new DateTimePicker { Format = DateTimePickerFormat.Short, Value = DateTime.Today.AddDays(1) };
        private readonly ComboBox cmbFiltro = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200, DisplayMember = "Value", ValueMember = "Key" };
        private readonly TextBox txtObservaciones = new TextBox { Width = 250 };

        public FormOficializaciones()
        {
            cmbFiltro.DataSource = typeof(FiltroBusquedaOficializaciones).GetEnumList();
            Controls.Add(grilla);
            Controls.Add(ControlesComunes.Barra(DockStyle.Top, ControlesComunes.Etiqueta("Buscar"), txtBusqueda, ControlesComunes.Etiqueta("Desde"), dateDesde,
                ControlesComunes.Etiqueta("Hasta"), dateHasta, cmbFiltro, ControlesComunes.Boton("Buscar", (s, e) => Buscar())));
            Controls.Add(ControlesComunes.Barra(DockStyle.Bottom, ControlesComunes.Boton("Volver", (s, e) => LlamarEventoVolver()),
                ControlesComunes.Boton("Enviar devolucion", btnEnviarDevolucion_Click), ControlesComunes.Etiqueta("Observaciones"), txtObservaciones,
                ControlesComunes.Boton("No se puede devolver", btnNoSePuedeDevolver_Click)));
        }

        public void LlamarEventoVolver()
        {
            if (EventoVolver != null)
                EventoVolver(this, EventArgs.Empty);
        }

        private void Buscar()
        {
            try
            {
                grilla.DataSource = ProcesoRETDA.Oficializaciones(txtBusqueda.Text.Trim(), dateDesde.Value.Date, dateHasta.Value.Date,
                    (FiltroBusquedaOficializaciones)cmbFiltro.SelectedValue);
            }
            catch (Exception ex)
            {
                Program.log.Error("Error al buscar oficializaciones", ex);
                MessageBoxConTextbox.Mostrar("Hubo un error al buscar las oficializaciones", ex.Message, "Error", MessageBoxIcon.Error);
            }
        }

        private CaratulaCaratulaRET Seleccionada()
        {
            return grilla.SelectedRows.Count > 0 ? (CaratulaCaratulaRET)grilla.SelectedRows[0].DataBoundItem : null;
        }

        private void btnEnviarDevolucion_Click(object sender, EventArgs e)
        {
            var oficializacion = Seleccionada();
            if (oficializacion == null)
                return;
            try
            {
                string interno;
                var esExpo = oficializacion.TIPO_IMPO_EXPO == "E";
                var documentos = esExpo ? XML.GenerarArchivosDevolucionExpo(oficializacion.DESPACHO, out interno)
                    : new List<XDocument> { XML.GenerarArchivoDevolucionSIMI(oficializacion.DESPACHO, out interno) };
                var enviados = new Dictionary<string, XDocument>();
                var mensajes = new List<string>();
                var ok = true;
                foreach (var documento in documentos)
                {
                    string mensaje;
                    var nombreAdjunto = LibProcesoSelderix.MetodosExtension.GenerarTimeStamp(DateTime.Now) + (enviados.Count > 0 ? "_" + enviados.Count : "");
                    ok &= WebServices.EnviarDevolucion(nombreAdjunto, esExpo ? SelderixMessageType.DevolucionExpo : SelderixMessageType.DevolucionImpo, documento, out mensaje);
                    mensajes.Add(mensaje);
                    enviados.Add(nombreAdjunto, documento);
                }
                using (var db = new ProcesoSelderixDA())
                {
                    db.AgregarEventoCaratula(new EventoCaratulaSelderix() { Interno = interno, Fecha = DateTime.Now, Mensaje = string.Join("; ", mensajes) });
                    db.GuardarCambios();
                }
                if (ok)
                {
                    Logs.LogArchivo(interno).Info("Se ha enviado la devolucion del despacho " + oficializacion.DESPACHO);
                    XML.GuardarArchivosDevolucion(interno, esExpo ? EstadoOperacion.PendienteFechas : EstadoOperacion.PendienteDefinitiva, oficializacion.DESPACHO, enviados);
                    MessageBox.Show("Se envio la devolucion del despacho " + oficializacion.DESPACHO + " exitosamente", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Buscar();
                }
                else
                {
                    Logs.LogArchivo(interno).Error("El web service de selderix devolvio el siguiente error: " + string.Join("; ", mensajes));
                    MessageBoxConTextbox.Mostrar("Hubo un error al enviar la devolucion del despacho " + oficializacion.DESPACHO + " a Selderix.", string.Join(Environment.NewLine, mensajes), "Error", MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                Program.log.Error("Error al generar la devolucion de " + oficializacion.DESPACHO, ex);
                MessageBoxConTextbox.Mostrar("Hubo un error al generar la devolucion", ex.Message, "Error", MessageBoxIcon.Error);
            }
        }

        private void btnNoSePuedeDevolver_Click(object sender, EventArgs e)
        {
            var oficializacion = Seleccionada();
            if (oficializacion == null)
                return;
            using (var db = new ProcesoSelderixDA())
            {
                db.MarcarDespachoNoSePuedeDevolver(oficializacion.DESPACHO, txtObservaciones.Text);
                db.GuardarCambios();
            }
            Buscar();
        }
    }
}

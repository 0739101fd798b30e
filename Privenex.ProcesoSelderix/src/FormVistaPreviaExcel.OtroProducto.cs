/*
 * Drives a tabbed preview screen whose grids are filled from server calls made through
 * EnlaceServidor.Instancia. Changing tab, or pressing the search button, reloads only the grids of
 * the selected tab, inside a waiting mode on Pantallas.Instancia. The books, fund-request and
 * intervention loads share one pair of date pickers, and a start or end date of 1 January 2001 is
 * widened to 1 January 1900. Double-click or Enter on a grid row takes key values from the
 * selected row and either fetches one record to open in a detail screen via
 * Pantallas.Instancia.IrA, or opens a web page for that order number. The export button writes the
 * list bound to the current tab's grid into a named Excel template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;

using Privenex.LibProcesoSelderix.Enlace;
using Privenex.LibProcesoSelderix.DTO;
using Privenex.LibProcesoSelderix.Entidades;
using Privenex.LibProcesoSelderix.Excel;
using Privenex.LibProcesoSelderix.Reporteador.DTO;
using Privenex.LibProcesoSelderix.Reporteador;
using Privenex.LibProcesoSelderix;

namespace Privenex.ProcesoSelderix
{
    public partial class FormVistaPreviaExcel : UserControl, IPantallaSecundaria
    {
        /// <summary>
        /// Builds the delivered-books grid from two sources: books to deliver, plus fund-request
        /// orders whose number is not already among the books' DatoSimi values. For example, books
        /// with DatoSimi 10 and 11 and fund orders 11 and 12 give three rows, with 12 wrapped in a
        /// new SimiLibros. The set is not updated inside the loop, so two fund rows sharing a new
        /// order number both get added.
        /// </summary>
        async Task CargarGrillaEntregado()
        {
            //Si esta en fechas 01/01/2001 al buscar las entregas toma todas las fechas posibles
            DateTime dtpFechaDesde = dtpEntregadoDesde.Value.Date == new DateTime(2001, 1, 1) ?
                new DateTime(1900, 1, 1) : dtpEntregadoDesde.Value;
            // Each end of the range is mapped on its own, so a start of 1 January 2001 with a real
            // end date sends 1 January 1900 as the start and the chosen end. Only the date part is
            // compared, but the picker's full value, time included, is passed when no mapping
            // applies.
            DateTime dtpFechaHasta = dtpEntregadoHasta.Value.Date == new DateTime(2001, 1, 1) ?
                new DateTime(1900, 1, 1) : dtpEntregadoHasta.Value;

            // This list is appended to below and becomes the grid's data source, so it must be a
            // list the caller can add to.
            List<SimiLibros> listSimiLibros = await EnlaceServidor.Instancia.cwSimiLibros.ObtenerLibrosA_Entregar(dtpFechaDesde, dtpFechaHasta);

            // reemplazar el delegado Contains por algo mas optimizado
            HashSet<Int64> ordenesPorEntregar = new HashSet<Int64>(listSimiLibros.Select(s => s.DatoSimi).ToList());

            //el nros de orden tambien vana estar en SimiFondos (ReqFondos)
            List<SimiFondos> listSimiFondos = await EnlaceServidor.Instancia.wcSimiFondos.ObtenerSimiFondosA_Entregar(dtpFechaDesde, dtpFechaHasta);
            // Membership is checked against the set built from the books only, so fund orders that
            // already appear as books are not added a second time.
            foreach (var item in listSimiFondos.Where(s=>!ordenesPorEntregar.Contains(s.NroOrden)))
                listSimiLibros.Add(new SimiLibros(item) { DatoSimi = item.NroOrden });

            ProcesoSimiLibros procesoSimiLibros = await EnlaceServidor.Instancia.wcProcesoSimiLibros.Obtener();
            List<Oficina> listOficinas = await EnlaceServidor.Instancia.cwOficina.ObtenerTodos();
            
            // Clearing the source first and turning off AutoGenerateColumns before rebinding keeps
            // only the designer's columns and makes the grid rebuild its rows from the new list.
            gridEntregado.DataSource = null;
            gridEntregado.AutoGenerateColumns = false;
            gridEntregado.DataSource = listSimiLibros;

            // Both titles split the same bound list by whether DatosSimiLibros has entries, so
            // together they add up to the grid's row count.
            tabPageConLibros.Text = string.Format("Con Libros: {0}", listSimiLibros.Count(c => c.DatosSimiLibros.Count > 0));
            tabPageSinLibros.Text = string.Format("Sin Libros: {0}", listSimiLibros.Count(c => c.DatosSimiLibros.Count == 0));
        }

        /// <summary>
        /// Fills the fund-request grid with the same widened date range as the books tab, but binds
        /// the fund records directly instead of merging them into SimiLibros.
        /// </summary>
        async Task CargarGrillaReqFondos()
        {
            // Busco nroOrden por entrega
            DateTime dtpFechaDesde = dtpEntregadoDesde.Value.Date == new DateTime(2001, 1, 1) ?
                new DateTime(1900, 1, 1) : dtpEntregadoDesde.Value;
            // The end date follows the same 2001-to-1900 mapping as the start date, each checked
            // separately.
            DateTime dtpFechaHasta = dtpEntregadoHasta.Value.Date == new DateTime(2001, 1, 1) ?
                new DateTime(1900, 1, 1) : dtpEntregadoHasta.Value;

            // Export reads this list back from gridReqFondos.DataSource, so the bound object must
            // stay a List<SimiFondos>.
            List<SimiFondos> listaSimiFondos =
                await EnlaceServidor.Instancia.wcSimiFondos.ObtenerSimiFondosA_Entregar(dtpFechaDesde, dtpFechaHasta);

            // Rebinding follows the same null-then-assign order as the other grids, so no
            // automatic columns are added.
            gridReqFondos.DataSource = null;
            gridReqFondos.AutoGenerateColumns = false;
            gridReqFondos.DataSource = listaSimiFondos;
        }

        // SIMILIBROS INTERVENCIONES
        async Task CargarGrillaIntervenciones()
        {
            //Si esta en fechas 01/01/2001 al buscar las entregas toma todas las fechas posibles
            DateTime dtpFechaDesde = dtpEntregadoDesde.Value.Date == new DateTime(2001, 1, 1) ?
                new DateTime(1900, 1, 1) : dtpEntregadoDesde.Value;
            // The end date uses the same 2001-to-1900 mapping as the other two loaders.
            DateTime dtpFechaHasta = dtpEntregadoHasta.Value.Date == new DateTime(2001, 1, 1) ?
                new DateTime(1900, 1, 1) : dtpEntregadoHasta.Value;

            // Unlike CargarGrillaEntregado, fund-request orders are not merged in here, so this
            // grid holds only book rows.
            List<SimiLibros> listSimiLibros = await EnlaceServidor.Instancia.cwSimiLibros.ObtenerLibrosA_Entregar(dtpFechaDesde, dtpFechaHasta);
          
            ProcesoSimiLibros procesoSimiLibros = await EnlaceServidor.Instancia.wcProcesoSimiLibros.Obtener();
            List<Oficina> listOficinas = await EnlaceServidor.Instancia.cwOficina.ObtenerTodos();

            // Export picks this grid's list when the interventions tab is active, using the same
            // template as the books tab.
            gridIntervencion.DataSource = null;
            gridIntervencion.AutoGenerateColumns = false;
            gridIntervencion.DataSource = listSimiLibros;

            // Both counts include only rows with a FechaIntervencion. Rows without one still show
            // in the grid but are counted in neither title, so the two numbers can add up to less
            // than the row count.
            tabPageConLibrosIntervencion.Text = string.Format("Con Intervencion: {0}", listSimiLibros.Count(c => (c.DatosSimiLibros.Count > 0 && c.FechaIntervencion != null)));
            tabPageSinLibrosIntervencion.Text = string.Format("Sin Intervencion: {0}", listSimiLibros.Count(c => (c.DatosSimiLibros.Count == 0 && c.FechaIntervencion != null)));
        }
        private void btnVolver_Click(object sender, EventArgs e)
        {
            if (this.he != null)
                this.he(sender, e);
        }

        /// <summary>
        /// Searching reuses the tab-change handler, so it reloads only the grids of the currently
        /// selected tab with the current picker dates.
        /// </summary>
        private void btnBuscar_Click(object sender, EventArgs e)
        {
            tabControl_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Returns early on an empty grid. Otherwise it fetches a SimiExtrazona by the id read from
        /// the selected gridImpoCarpeta row and opens FormSimiExtrazona with it.
        /// </summary>
        private async void gridExtrazona_DoubleClick(object sender, EventArgs e)
        {
            // Crear Forms
            // Buscar SimiExtrazona donde Nroorden = al primera row
            if (gridImpoCarpeta.Rows.Count == 0)
                return;

            UInt32 idCarpeta = Convert.ToUInt32(gridImpoCarpeta.SelectedRows[0].Cells[colIdEntregaImpoCarpeta.Name].Value);
            SimiExtrazona simiExtrazona = await EnlaceServidor.Instancia.wcSimiExtrazona.Obtener(idCarpeta);

            Pantallas.Instancia.IrA<FormSimiExtrazona>(true, simiExtrazona);
        }

        private async void gridVEP_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (gridVEP.Rows.Count == 0)
                return;

            // The id cell is converted to an unsigned 32-bit value before the VEP record is
            // fetched and FormSimiVep is opened.
            UInt32 idCarpeta = Convert.ToUInt32(gridVEP.SelectedRows[0].Cells[colIdCarpetaVEP.Name].Value);
             SimiVep simiVep = await EnlaceServidor.Instancia.cwSimiVep.Obtener(idCarpeta);
            Pantallas.Instancia.IrA<FormSimiVep>(true, simiVep);
        }

        /// <summary>
        /// Each tab has its own branch that casts its grid's data source to the expected list type.
        /// A grid that was never loaded, or that is bound to another type, gives null and shows the
        /// message instead of exporting. When the selected tab matches no branch, nothing happens.
        /// </summary>
        private async void btnExportarExcel_Click(object sender, EventArgs e)
        {
            // PORCESO SIMILIBROS
            if (tabControl.SelectedTab == tabPageLibros || tabControl.SelectedTab == tabPageIntervenciones)
            {

                // The books and interventions tabs each export their own grid with the same
                // template.
                List<SimiLibros> listSimiLibros =
                ((tabControl.SelectedTab == tabPageIntervenciones ? gridIntervencion : gridEntregado).DataSource as List<SimiLibros>);


                // When the list is null or empty, only the message is shown and no file is
                // written. Otherwise the list goes to the named template in the Plantillas folder,
                // with an .xlsx file filter.
                if (listSimiLibros == null || listSimiLibros.Count == 0)
                    FormPrincipal.Instance.MostrarMensaje("Seleccion errada", "No hay items para exportar.");
                else
                    UtilidadesExcel.ExportarReportePlantilla(
                      listSimiLibros,
                      this,
                      true,
                      "Plantillas",
                      "PlantillaExcelPantallaImpoCarpeta.xlsx",
                      "Archivos de Excel(*.xlsx)|*.xlsx");
            }
            // REQFONDOS
            else if (tabControl.SelectedTab == tabPageReqFondos)
            {
                List<SimiFondos> listSimiFondos =
               (gridReqFondos.DataSource as List<SimiFondos>);


                if (listSimiFondos == null || listSimiFondos.Count == 0)
                    FormPrincipal.Instance.MostrarMensaje("Seleccion errada", "No hay items para exportar.");
                else
                    UtilidadesExcel.ExportarReportePlantilla(
                      listSimiFondos,
                      this,
                      true,
                      "Plantillas",
                      "PlantillaExcelPantallaReqFondos.xlsx",
                      "Archivos de Excel(*.xlsx)|*.xlsx");
            }
            // SIMIEXTRAZONA
            else if (tabControl.SelectedTab == tabPageExtrazona)
            {
                List<SimiExtrazona> listSimiExtrazona =
               (gridImpoCarpeta.DataSource as List<SimiExtrazona>);


                if (listSimiExtrazona == null || listSimiExtrazona.Count == 0)
                    FormPrincipal.Instance.MostrarMensaje("Seleccion errada", "No hay items para exportar.");
                else
                    UtilidadesExcel.ExportarReportePlantilla(
                      listSimiExtrazona,
                      this,
                      true,
                      "Plantillas",
                      "PlantillaExcelPantallaExtrazona.xlsx",
                      "Archivos de Excel(*.xlsx)|*.xlsx");
            }
            // SIMIVEP
            else if (tabControl.SelectedTab == tabPageVEP)
            {

                List<SimiVep> listSimiVep =
               (gridVEP.DataSource as List<SimiVep>);

                // The VEP export follows the same rule as the other tabs: no file for a null or
                // empty list.
                if (listSimiVep == null || listSimiVep.Count == 0)
                    FormPrincipal.Instance.MostrarMensaje("Seleccion errada", "No hay items para exportar.");
                else
                    UtilidadesExcel.ExportarReportePlantilla(
                      listSimiVep,
                      this,
                      true,
                      "Plantillas",
                      "PlantillaExcelPantallaSimiVep.xlsx",
                      "Archivos de Excel(*.xlsx)|*.xlsx");

            }
            else if (tabControl.SelectedTab == tabPageMasivo)
            {

                List<TMasivo> listMasivo =
               (gridMasivo.DataSource as List<TMasivo>);

                // The mass-load tab's grid must be bound to a List<TMasivo> for the export to run.
                if (listMasivo == null || listMasivo.Count == 0)
                    FormPrincipal.Instance.MostrarMensaje("Seleccion errada", "No hay items para exportar.");
                else
                    UtilidadesExcel.ExportarReportePlantilla(
                      listMasivo,
                      this,
                      true,
                      "Plantillas",
                      "PlantillaExcelPantallaMasivo.xlsx",
                      "Archivos de Excel(*.xlsx)|*.xlsx");

            }
        }

        private async void gridATAOF_DoubleClick(object sender, EventArgs e)
        {
            if (gridATAOF.Rows.Count == 0)
                return;
            // Both key cells are read as text and parsed below, the order number as a 64-bit value
            // and the id as a 32-bit value, and together they identify the ATAOF record.
            string tblNroOrden = gridATAOF.SelectedRows[0].Cells[colATAOF_TBL_NRO_ORDEN.Name].Value.ToString();
            string id = gridATAOF.SelectedRows[0].Cells[colATAOF_TBL_ID.Name].Value.ToString();
            SimiAtaof simiAtaof = await EnlaceServidor.Instancia.cwSimiAtaof.Obtener(UInt64.Parse(tblNroOrden), UInt32.Parse(id));
            Pantallas.Instancia.IrA<FormSimiAtaof>(true, simiAtaof);

        }

        private async void gridOFLIB_DoubleClick(object sender, EventArgs e)
        {
            if (gridOFLIB.Rows.Count == 0)
                return;
            UInt64 tblNroOrden = Convert.ToUInt64(gridOFLIB.SelectedRows[0].Cells[colOFLIB_TBL_NRO_ORDEN.Name].Value);
            UInt32 id = Convert.ToUInt32(gridOFLIB.SelectedRows[0].Cells[colOFLIB_TBL_ID.Name].Value);
            // The OFLIB record is fetched by the folio id alone.
            SimiOflib simiOflib = await EnlaceServidor.Instancia.wcSimiOflib.ObtenerSimiOflibPorFolio(id);
            Pantallas.Instancia.IrA<FormSimiOflib>(true, simiOflib);
        }

        private async void gridLIBEGA_DoubleClick(object sender, EventArgs e)
        {
            if (gridLIBEGA.Rows.Count == 0)
                return;

            UInt64 tblNroOrden = Convert.ToUInt64(gridLIBEGA.SelectedRows[0].Cells[colLIBEGA_TBLNROORDEN.Name].Value);
            UInt32 id = Convert.ToUInt32(gridLIBEGA.SelectedRows[0].Cells[colLIBEGA_ID.Name].Value);
            // As with OFLIB, the LIBEGA record is fetched by its folio id.
            SimiLibega simiLibega = await EnlaceServidor.Instancia.wcSimiLibega.ObtenerPorFolio(id);
            Pantallas.Instancia.IrA<FormSimiLibega>(true, simiLibega);

        }

        // abrir WEB SIMILIBROS y buscar el nro orden seleccionado
        private async void gridEntregado_DoubleClick(object sender, EventArgs e)
        {
            // #9 AT-10598
            if (gridEntregado.Rows.Count == 0)
                return;

            // The order number is appended as a nroOrden query parameter to the configured base
            // link. For example, order 123 gives the link followed by "?nroOrden=123".
            Int64 nroSimi = Convert.ToInt64(gridEntregado.SelectedRows[0].Cells[colDatoSimiNroEntrega.Name].Value);
            Helper.AbrirSitioWeb(Properties.Settings.Default.LinkSimiLibros + "?nroOrden=" + nroSimi);

        }

        // abrir WEB Req Fondos y buscar el nro orden seleccionado
        private async void gridReqFondos_DoubleClick(object sender, EventArgs e)
        {
            // #9 AT-10598
            if (gridReqFondos.Rows.Count == 0)
                return;

            // Same pattern as the delivered grid, but it uses the fund-request base link from
            // settings.
            Int64 nroSimi = Convert.ToInt64(gridReqFondos.SelectedRows[0].Cells[NroOrdenReqFondos.Name].Value);
            Helper.AbrirSitioWeb(Properties.Settings.Default.LinkSimiReqFondos + "?nroOrden=" + nroSimi);
        }

        private async void gridDiarioExpo_DoubleClick(object sender, EventArgs e)
        {
            if (gridDiarioExpo.Rows.Count == 0)
                return;

            // The order number from the selected row is the key used to fetch the export record.
            UInt64 NroOrden = Convert.ToUInt64(gridDiarioExpo.SelectedRows[0].Cells[colNroOrden.Name].Value);

            SimiExpot simiExpot = await EnlaceServidor.Instancia.wcSimiExpot.Obtener(NroOrden);


            Pantallas.Instancia.IrA<FormSimiExpot>(true, simiExpot);
        }

        /// <summary>
        /// Método que aplica formato a celdas del tipo Boolean y celda tipo TimeSpan
        /// </summary>
        private void gridDiarioExpo_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Null cells are left to the grid's default formatting.
            if (e.Value != null)
            {

                // Formatear campos Boolean
                if (e.Value is bool)
                {
                    bool value = (bool)e.Value;
                    // Setting FormattingApplied tells the grid the value is final text, so it does
                    // not try to convert it further.
                    e.Value = (value == true) ? "Si" : "No";
                    e.FormattingApplied = true;
                }

                // Formatear campos de Tiempo/Fecha
                if (e.Value is TimeSpan)
                {
                    TimeSpan diasTranscurridos = (TimeSpan)e.Value;
                    // Shows elapsed time in days with two decimals, using the current culture's
                    // separator. For example, 1 day 12 hours is shown as "1.50 dias" where the
                    // separator is a point.
                    e.Value = diasTranscurridos.TotalDays.ToString("f2") + " dias";
                    e.FormattingApplied = true;
                }
            }
        }

        /// <summary>
        /// Controlador a ejecucion por el cambio de TabPage en TabControl de FormVistaPrevia
        /// </summary>
        private async void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Waiting mode starts before the load and ends after it, even when loading throws.
            Pantallas.Instancia.IrAModoEspera();
            try
            {
            // pestaña ImportacionPorCarpeta
            if (tabControl.SelectedTab == tabImportacionPorCarpeta)
            {
                // The two loads run one after the other, so the VEP grid is filled only after the
                // folder grid has finished loading.
                await this.CargarGrillaImpoCarpeta();
                await this.CargarGrillaVEP();

                // The two columns are set to opposite visibility, so exactly one of them is shown,
                // depending on mostrarColDescargadas.
                colDescargadaVEP.Visible = mostrarColDescargadas;
                colDescargada.Visible = !(mostrarColDescargadas);
            }
            // pestaña libros ENTREGADO
            else if (tabControl.SelectedTab == tabPageLibros)
            {
                // Tabs without a branch here are not reloaded when they are selected.
                await CargarGrillaEntregado();
            }// pestaña libros ReqFondos
            else if (tabControl.SelectedTab == tabPageReqFondos)
            {
                await CargarGrillaReqFondos();
            }
            else if (tabControl.SelectedTab == tabPageIntervenciones)
            {
                await CargarGrillaIntervenciones();
            }
            else if (tabControl.SelectedTab == tabPageMasivo)
            {
                await this.CargarGrillaMasivo();
            }
            }
            finally
            {
            Pantallas.Instancia.SacarModoEspera();
            }
        }

        private void gridDiarioExpo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter goes to the double-click handler. That handler is async void and is not
            // awaited, so this returns before the record has loaded.
            if (e.KeyCode == Keys.Return)
            {
                gridDiarioExpo_DoubleClick(sender, e);
            }
        }

        private void gridStatusSIMI_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                gridStatusSIMI_DoubleClick(sender, e);
            }
        }

        private async void gridStatusSIMI_DoubleClick(object sender, EventArgs e)
        {
            //Validar, si hay row para mostrar
            if (gridStatusSIMI.SelectedRows.Count == 0)
                return;

            // This column is found by its literal name rather than through a designer column's
            // Name. The guard above checks SelectedRows rather than Rows.
            UInt64 nroSimi = Convert.ToUInt64(gridStatusSIMI.SelectedRows[0].Cells["TBL_NRO_SIMI"].Value);
            // The SimiExtrazona is looked up by SIMI number here, not by the folder id used in
            // gridExtrazona_DoubleClick.
            SimiExtrazona simiExtrazona = await EnlaceServidor.Instancia.wcSimiExtrazona.ObtenerPorNroSimi(nroSimi);


            Pantallas.Instancia.IrA<FormSimiExtrazona>(true, simiExtrazona);

        }

        private void gridATAOF_KeyDown(object sender, KeyEventArgs e)
        {
            // Each KeyDown handler below sends only the Enter key to its grid's double-click
            // handler, so the keyboard opens the same detail as the mouse.
            if (e.KeyCode == Keys.Return)
                gridATAOF_DoubleClick(sender, e);

        }

        private void gridOFLIB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                gridOFLIB_DoubleClick(sender, e);
        }

        private void gridLIBEGA_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                gridLIBEGA_DoubleClick(sender, e);
            }
        }

        private void gridEntregado_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                gridEntregado_DoubleClick(sender, e);
            }
        }

        private void gridVEP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                gridVEP_DoubleClick(sender, e);

        }

        private void gridExtrazona_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                gridExtrazona_DoubleClick(sender, e);
        }

        private void gridReqFondos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                gridReqFondos_DoubleClick(sender, e);
        }
              

        private async void gridVEP_DoubleClick(object sender, EventArgs e)
        {
            if (gridVEP.Rows.Count == 0)
                return;



            // Same lookup as gridVEP_MouseDoubleClick, but it is the handler that gridVEP_KeyDown
            // calls for Enter.
            Int32 idCarpeta = Convert.ToInt32(gridVEP.SelectedRows[0].Cells[colIdCarpetaVEP.Name].Value);
            SimiVep simiVep = await EnlaceServidor.Instancia.cwSimiVep.Obtener(idCarpeta);
            Pantallas.Instancia.IrA<FormSimiVep>(true, simiVep);
        }

        /// <summary>
        /// Does what btnVolver_Click does, but passes this control and EventArgs.Empty in place of
        /// the button's sender and arguments.
        /// </summary>
        public void LlamarEventoVolver()
        {
            if (this.he != null)
                this.he(this, EventArgs.Empty);
        }

        private async void gridImpoCarpeta_DoubleClick(object sender, EventArgs e)
        {
            if (gridImpoCarpeta.Rows.Count == 0)
                return;

            // The folder id from the selected row is the key for fetching the SimiImpoCarpeta
            // shown in FormSimiImpoCarpeta.
            UInt32 idCarpeta = Convert.ToUInt32(gridImpoCarpeta.SelectedRows[0].Cells[colIdCarpeta.Name].Value);

            SimiImpoCarpeta simi = await EnlaceServidor.Instancia.cwSimiImpoCarpeta.Obtener(idCarpeta);
            
                Pantallas.Instancia.IrA<FormSimiImpoCarpeta>(true, simi);            
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose, not during
            // finalization. The base class then releases the control itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

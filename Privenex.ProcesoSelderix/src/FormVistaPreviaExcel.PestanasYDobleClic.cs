/*
 * Reloads the report grids of this preview control on demand. Selecting a tab loads that tab's
 * grid, chosen by the tab's position. Double-clicking a row in the import, VEP or SIMI status grid
 * opens a detail dialog for that row, and reloads the same grid only if the dialog returns OK.
 */
using System;
using Privenex.LibProcesoSelderix.Entidades.Excel;
using System.Windows.Forms;

namespace Privenex.ProcesoSelderix {
  public partial class FormVistaPreviaExcel : UserControl, IPantallaSecundaria {
    private async void tabControl_Selected(object sender, TabControlEventArgs e) {
      // Cases go by tab position, so reordering, adding or removing tabs in the designer changes
      // which loader runs. An index with no case, such as 13, loads nothing.
      switch (tabControl.SelectedIndex) {
        case 0:
          await CargarGrillaDiarioExpo();
          break;
        case 1:
          await CargarGrillaExpoItem();
          break;
        case 2:
          await CargarGrillaImpoItem();
          break;
        case 3:
          await CargarGrillaImpo();
          break;
        case 4:
          await CargarGrillaStatusSIMI();
          break;
        case 5:
          await CargarGrillaATAOF();
          break;
        case 6:
          await CargarGrillaOFLIB();
          break;
        case 7:
          await CargarGrillaLIBEGA();
          break;
        case 8:
          await CargarGrillaEntregado();
          break;
        case 9:
          await CargarGrillaIntervenciones();
          break;
        case 10:
          await CargarGrillaVEP();
          break;
        case 11:
          await CargarGrillaExtrazona();
          break;
        case 12:
          await CargarGrillaReqFondos();
          break;
      }
    }

    private async void gridImpoCarpeta_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
      // The code reads the first selected row rather than the clicked cell's row. With nothing
      // selected, the double-click does nothing.
      if (gridImpoCarpeta.SelectedRows.Count > 0) {
        // The cast requires the grid to be bound to FilaReporteImpo rows.
        var expedienteModel = (FilaReporteImpo) gridImpoCarpeta.SelectedRows[0].DataBoundItem;
        var f = new FormDatosReportesCarpeta(expedienteModel.Carpeta, expedienteModel);
        // If the dialog closes with any result other than OK, the grid is not reloaded.
        if (f.ShowDialog() == DialogResult.OK) {
          await CargarGrillaImpo();
        }
      }
    }

    private async void gridVEP_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
      if (gridVEP.SelectedRows.Count > 0) {
        var itemModel = (FilaReporteVEP) gridVEP.SelectedRows[0].DataBoundItem;
        // Here the dialog is keyed by the row's Interno value instead of Carpeta.
        var f = new FormDatosReportesCarpeta(itemModel.Interno, itemModel);
        if (f.ShowDialog() == DialogResult.OK) {
          await CargarGrillaVEP();
        }
      }
    }

    private async void gridStatusSIMI_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
      if (gridStatusSIMI.SelectedRows.Count > 0) {
        var itemModel = (FilaReporteStatusSIMI) gridStatusSIMI.SelectedRows[0].DataBoundItem;
        var f = new FormDatosReportesCarpeta(itemModel.Carpeta, itemModel);
        if (f.ShowDialog() == DialogResult.OK) {
          await CargarGrillaStatusSIMI();
        }
      }
    }
  }
}

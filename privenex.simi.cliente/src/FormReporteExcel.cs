/*
 * Shows the records for a date range in a read-only grid, and writes the same query to an Excel
 * file the user picks. Loading happens on form load and on the Cargar button; export happens on
 * the Generar Reporte button. Both run the database work on a background task while a modal
 * progress dialog blocks the form. The task closes that dialog through BeginInvoke, so the close
 * runs on the UI thread. The Excel format from AppConfig sets both the save dialog's default
 * extension and the workbook format.
 */
using Privenex.LibReporteExcel4;
using Privenex.Util.Log;
using privenex.simi.DAL;
using privenex.simi.importDatos.DAL;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace privenex.simi.cliente
{
    public partial class FormReporteExcel : Form
    {
        /// <summary>
        /// Read once in the constructor; its FormatoExcel value is cast to the FormatoExcel enum
        /// both here and when building the workbook.
        /// </summary>
        readonly AppConfig appconfig;
        public FormReporteExcel(DateTime fechaDesde, DateTime fechaHasta)
        {
            InitializeComponent();
            dateDesde.Value = fechaDesde;
            dateHasta.Value = fechaHasta;

            appconfig = new AppConfig();
            // Any value other than XLS or XLSX keeps the designer's default extension "xls".
            switch ((FormatoExcel)appconfig.FormatoExcel)
            {
                case FormatoExcel.XLS:
                    dlgGuardarExcel.DefaultExt = ".xls";
                    break;
                case FormatoExcel.XLSX:
                    dlgGuardarExcel.DefaultExt = ".xlsx";
                    break;
                default:
                    break;
            }
        }

        void CargarGrilla()
        {
            ProgressDialog pd = new ProgressDialog("Espere mientras se cargan las oficializaciones", FormStartPosition.CenterScreen);
            pd.SetIndeterminado(true);

            // The task starts before pd.ShowDialog, which blocks this method until the task closes
            // the dialog, on success or on error.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // The .Date calls drop the time of day, so picker values of 5 March 14:30 and
                    // 7 March 09:00 become 5 March 00:00 and 7 March 00:00.
                    var datos = AccesoDatos.SelectDespachosReporteExcel(dateDesde.Value.Date, dateHasta.Value.Date);

                    // The grid columns bind by DataPropertyName (Despacho, CuitImpo, NombreImpo,
                    // FechaOfic, NroTicket, FechaTicket), so the returned rows must expose those
                    // names.
                    BeginInvoke(new Action(() =>
                    {
                        gridReporte.DataSource = datos;
                        pd.Close();
                    }));
                }
                catch (Exception e)
                {
                    MyLog.getLog().Error("Error al cargar los despachos desde la base de datos", e);
                    MessageBox.Show("Hubo un error al cargar los despachos desde la base de datos", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.BeginInvoke(() =>
                    {
                        pd.Close();
                    });
                }
            });

            pd.ShowDialog();
        }

        private void btnCargar_Click(object sender, EventArgs e)
        {
            CargarGrilla();
        }

        private void FormReporteExcel_Load(object sender, EventArgs e)
        {
            CargarGrilla();
        }

        private void btnGenerarReporte_Click(object sender, EventArgs e)
        {
            // If the user cancels the save dialog, no query runs and no file is written.
            if (dlgGuardarExcel.ShowDialog() == DialogResult.OK)
            {
                ProgressDialog pd = new ProgressDialog("Espere mientras se genera el reporte Excel", FormStartPosition.CenterScreen);
                pd.SetIndeterminado(true);

                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        // The query runs again with the current picker dates rather than reusing
                        // the grid's data, so the file follows the dates as they are set at export
                        // time.
                        var despachos = AccesoDatos.SelectDespachosReporteExcel(dateDesde.Value.Date, dateHasta.Value.Date);

                        LibroReporteExcel libro = new LibroReporteExcel((FormatoExcel)appconfig.FormatoExcel);
                        // The columns are added with the same header texts and property names as
                        // the grid columns.
                        var rep1 = libro.AgregarReporte(despachos, "Hoja1", "", true);
                        rep1.AgregarColumna("Despacho");
                        rep1.AgregarColumna("Cuit Importador", "CuitImpo");
                        rep1.AgregarColumna("Nombre Importador", "NombreImpo");
                        rep1.AgregarColumna("Fecha Oficializacion", "FechaOfic");
                        rep1.AgregarColumna("Nro. Ticket", "NroTicket");
                        rep1.AgregarColumna("Fecha Ticket", "FechaTicket");

                        // Writes to the path chosen in the save dialog.
                        libro.GenerarExcel(dlgGuardarExcel.FileName);

                        this.BeginInvoke(() =>
                        {
                            pd.Close();
                        });

                        // Reached only if building and writing the workbook did not throw.
                        MessageBox.Show("El excel fue generado exitosamente", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch (Exception e2)
                    {
                        MyLog.getLog().Error("Error al generar el reporte excel", e2);
                        MessageBox.Show("Hubo un error al generar el reporte excel", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.BeginInvoke(() =>
                        {
                            pd.Close();
                        });
                    }
                });
                pd.ShowDialog();
            }
        }
    }
}

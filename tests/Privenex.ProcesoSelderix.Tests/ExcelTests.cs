using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dapper;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Privenex.LibProcesoSelderix;
using Privenex.LibProcesoSelderix.Entidades;
using Privenex.LibProcesoSelderix.Entidades.Excel;
using Xunit;

namespace Privenex.ProcesoSelderix.Tests
{
    [Collection("Selderix")]
    public class ExcelTests
    {
        readonly StandInsSelderix standIns;

        public ExcelTests(StandInsSelderix standIns) { this.standIns = standIns; }

        static List<string> Textos(IWorkbook libro, string hoja)
        {
            var sheet = libro.GetSheet(hoja);
            return Enumerable.Range(0, sheet.LastRowNum + 1).Select(sheet.GetRow).Where(r => r != null)
                .SelectMany(r => r.Cells).Select(c => c.CellType == CellType.Numeric ? c.NumericCellValue.ToString() : c.ToString()).ToList();
        }

        [Fact]
        public void GenerarExcel_DeLaPantallaDeReportes_EscribeLasHojasDelPeriodoConSusItems()
        {
            var desde = new DateTime(2024, 3, 1);
            // The SIMI of folder S-2003, sent to Interlog, whose article Interlog put in item 1, subitem 1, and the
            // declaration that cancels it, with JBA's descriptions.
            using (var db = new ContextoDb(standIns.Internos))
            {
                db.CaratulasSelderix.Add(new CaratulaSelderix
                {
                    Interno = "S-2003", FechaCreacion = desde, FechaRecepcionDeSelderix = desde.AddDays(1), TipoOperacion = TipoOperacion.Importacion, EnviadoAInterlog = true,
                    Articulos = new List<ArticuloSelderix> { new ArticuloSelderix { Interno = "S-2003", LineaNro = 1, ArticuloNro = "A-1", Cantidad = 2, PrecioUnitario = 125, NroItemInterlog = "0001", NroSubitemInterlog = "0001" } }
                });
                // Export folder S-2005: two articles of invoice F-77 that Interlog put together in item 1 (half its value each).
                db.CaratulasSelderix.Add(new CaratulaSelderix
                {
                    Interno = "S-2005", FechaCreacion = desde, FechaRecepcionDeSelderix = desde, TipoOperacion = TipoOperacion.Exportacion, EnviadoAInterlog = true,
                    Articulos = new[] { 1, 2 }.Select(n => new ArticuloSelderix { Interno = "S-2005", LineaNro = n, ArticuloNro = "E-" + n, Cantidad = 5, PrecioUnitario = 36, NroFactura = "F-77", NroItemInterlog = "0001", NroSubitemInterlog = "0001" }).ToList()
                });
                db.SaveChanges();
            }
            using (var con = new SqlConnection(standIns.ProcesoXml))
            {
                // The period's exports: one of another client's folder, then S-2005's.
                con.Execute("INSERT INTO CARATULA_CARATULA (DESPACHO, TIPO_IMPO_EXPO, IDENTIFICADOR_PROPIO, FECHA_OFICIALIZACION) VALUES ('24001EC01000044W', 'E', 'X-9001', @Fecha)", new { Fecha = desde.AddDays(4) });
                con.Execute("INSERT INTO CARATULA_CARATULA (DESPACHO, TIPO_IMPO_EXPO, IDENTIFICADOR_PROPIO, FECHA_OFICIALIZACION, CUIT_IMPO_EXPO) VALUES ('24001EC01000055X', 'E', 'S-2005', @Fecha, '30516984674')", new { Fecha = desde.AddDays(4) });
                con.Execute("INSERT INTO ITEMS_ARTICULOS (IDN_DESPACHO, NRO_ITEM, CANTIDAD_DECLARADA, PRECIO_UNITARIO, MONTO_FOB_DIV) VALUES ('24001EC01000055X', '0001', '10', 36, 360)");
                con.Execute("INSERT INTO ITEMS_SUBITEMS (IDN_DESPACHO, IDN_ITEM, NRO_SUBITEM, CANTIDAD_DECLARADA) VALUES ('24001EC01000055X', '0001', '0001', '10')");
                con.Execute("INSERT INTO CARATULA_CARATULA (DESPACHO, TIPO_IMPO_EXPO, IDENTIFICADOR_PROPIO, FECHA_OFICIALIZACION) VALUES ('24001SIMI000123A', 'I', 'S-2003', @Fecha)", new { Fecha = desde });
                con.Execute("INSERT INTO CARATULA_CARATULA (DESPACHO, TIPO_IMPO_EXPO, FECHA_OFICIALIZACION, COD_ADUANA, DIVISA_FOB, MONTO_FOB) VALUES ('24001IC04000123B', 'I', @Fecha, '001', 'DOL', 250)", new { Fecha = desde.AddDays(3) });
                con.Execute("INSERT INTO ITEMS_ARTICULOS (IDN_DESPACHO, NRO_ITEM, DECLARACION_A_CANCELAR, NRO_ITEM_A_CANCELAR, PAIS_PROCEDENCIA, POSICION_ARANCELARIA, CANTIDAD_DECLARADA) VALUES ('24001IC04000123B', '0001', '24001SIMI000123A', '0001', '310', '8471.30.12.100A', '2')");
                con.Execute("INSERT INTO ITEMS_SUBITEMS (IDN_DESPACHO, IDN_ITEM, NRO_SUBITEM, CANTIDAD_DECLARADA) VALUES ('24001IC04000123B', '0001', '0001', '2')");
                con.Execute("INSERT INTO PRIVENEX2000.dbo.aduana (id, descripcion) VALUES ('001', 'BUENOS AIRES')");
                con.Execute("INSERT INTO PRIVENEX2000.dbo.divisas (id, descripcion) VALUES ('DOL', 'DOLAR ESTADOUNIDENSE')");
                con.Execute("INSERT INTO PRIVENEX2000.dbo.PAIS (id, descripcion) VALUES ('310', 'CHINA')");
                con.Execute("INSERT INTO PRIVENEX2000.dbo.JBADetalleGastos (Interno, ItemGasto, Valor) VALUES ('S-2003', '72001', 180)");
            }
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            string mensaje = null;
            int paso = 0;

            // "Generar Excel" of the report screen, for the period the user picks, saved where the user says.
            Pantalla.Correr(() => new Form { Size = new System.Drawing.Size(900, 500), Controls = { new FormVistaPreviaExcel { Dock = DockStyle.Fill } } }, form =>
            {
                var pantalla = form.Controls.OfType<FormVistaPreviaExcel>().Single();
                switch (paso++)
                {
                    case 0:
                        Pantalla.Campo<DateTimePicker>(pantalla, "dateFechaDesde").Value = desde;
                        Pantalla.Campo<DateTimePicker>(pantalla, "dateFechaHasta").Value = desde.AddMonths(1);
                        Pantalla.Campo<FileDialog>(pantalla, "saveFileDialog1").InitialDirectory = Path.GetTempPath();
                        form.BeginInvoke(new Action(Pantalla.Boton(pantalla, "Generar Excel").PerformClick));
                        return false;
                    case 1:
                        if (!Pantalla.ElegirArchivo(path)) paso--;
                        return false;
                    case 2:
                        if ((mensaje = Pantalla.CerrarMensaje()) == null) paso--;
                        return false;
                    default:
                        return Pantalla.Abierto("ProgressDialog") == null;
                }
            });

            Assert.Contains("se guardo exitosamente", mensaje);
            using (var archivo = File.OpenRead(path))
            {
                var libro = new XSSFWorkbook(archivo);
                Assert.Contains("S-2003D01", Textos(libro, "ImpoPorItem"));
                Assert.Contains("A-1", Textos(libro, "ImpoPorItem"));
                Assert.Contains("24001IC04000123B", Textos(libro, "ImpoPorItem"));
                Assert.Contains("8471.30.12.100A", Textos(libro, "ImpoPorItem"));
                Assert.Contains("S-2003D01", Textos(libro, "ImpoPorCarpeta"));
                Assert.Contains("BUENOS AIRES", Textos(libro, "ImpoPorCarpeta"));
                Assert.Contains("DOLAR ESTADOUNIDENSE", Textos(libro, "ImpoPorCarpeta"));
                Assert.Contains("CHINA", Textos(libro, "ImpoPorCarpeta"));
                Assert.Contains("180", Textos(libro, "ImpoPorCarpeta"));
                // The sheets the stored procedures fill for the folders received in the period.
                Assert.Contains("24001SIMI000123A", Textos(libro, "StatusSIMI"));
                Assert.Contains("S-2003", Textos(libro, "ATA-OF"));
                // The export folder's invoice, and each article's share of item 1 at the item's unit price.
                Assert.Contains("F-77", Textos(libro, "DiarioExpo"));
                Assert.Equal(2, Textos(libro, "ExpoPorItem").Count(t => t == "36"));
            }
            File.Delete(path);
        }

        [Fact]
        public void ReporteLiquidacionZaltano_DeLaPantalla_MuestraYExportaLasLineasDeLosInternosConSimiDelPeriodo()
        {
            var desde = new DateTime(2024, 4, 1);
            using (var db = new ContextoDb(standIns.Internos))
            {
                db.CaratulasSelderix.Add(new CaratulaSelderix { Interno = "S-6001", FechaCreacion = desde, FechaRecepcionDeSelderix = desde, TipoOperacion = TipoOperacion.Importacion });
                db.SaveChanges();
            }
            using (var con = new SqlConnection(standIns.Internos))
            {
                con.Execute("INSERT INTO caratula (interno, fechaalta) VALUES ('S-6001', @Fecha)", new { Fecha = desde.AddDays(2) });
                con.Execute("INSERT INTO itemliq (iditem, idconceptos, conceptos, interno, porcentaje, baseimp, total) VALUES (7, '010', 'DERECHOS', 'S-6001', 16, 1000, 160)");
                con.Execute("INSERT INTO itemliq (iditem, idconceptos, conceptos, interno, porcentaje, baseimp, total) VALUES (7, '011', 'TASA ESTADISTICA', 'S-6001', 3, 1000, 30)");
            }
            using (var con = new SqlConnection(standIns.ProcesoXml))
            {
                con.Execute("INSERT INTO CARATULA_CARATULA (DESPACHO, TIPO_IMPO_EXPO, IDENTIFICADOR_PROPIO) VALUES ('24001SIMI000600C', 'I', 'S-6001')");
            }
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            List<FilaReporteLiquidacion> mostradas = null;
            string mensaje = null;
            int paso = 0;

            // The Reporte Liquidación Zaltano screen: the period, "Buscar", then "Exportar a Excel".
            Pantalla.Correr(() => new FormReporteLiquidacion(), form =>
            {
                switch (paso++)
                {
                    case 0:
                        Pantalla.Campo<DateTimePicker>(form, "dateDesde").Value = desde;
                        Pantalla.Campo<DateTimePicker>(form, "dateHasta").Value = desde.AddMonths(1);
                        Pantalla.Boton(form, "Buscar").PerformClick();
                        mostradas = (List<FilaReporteLiquidacion>)Pantalla.Campo<DataGridView>(form, "grilla").DataSource;
                        form.BeginInvoke(new Action(Pantalla.Boton(form, "Exportar a Excel").PerformClick));
                        return false;
                    case 1:
                        if (!Pantalla.ElegirArchivo(path)) paso--;
                        return false;
                    default:
                        return (mensaje = Pantalla.CerrarMensaje()) != null;
                }
            });

            Assert.Equal(new[] { "DERECHOS 190", "TASA ESTADISTICA 190" }, mostradas.Where(f => f.Interno == "S-6001").Select(f => f.Concepto + " " + f.TotalInterno.Value.ToString("0")).OrderBy(t => t));
            Assert.Contains("se guardo exitosamente", mensaje);
            using (var archivo = File.OpenRead(path))
            {
                var textos = Textos(new XSSFWorkbook(archivo), "Hoja1");
                Assert.Equal(2, textos.Count(t => t == "S-6001"));
                Assert.Contains("0007", textos);
                Assert.Contains("TASA ESTADISTICA", textos);
                Assert.Contains("24001SIMI000600C", textos);
                Assert.Contains("190", textos);
            }
            File.Delete(path);
        }

        [Fact]
        public void ReporteSufijos_DeUnExcelConLaColumnaNcmElegida_DaLosSufijosDeCadaNcm()
        {
            using (var con = new SqlConnection(standIns.Internos))
            {
                con.Execute("INSERT INTO ncm ([001], [002], [003], [012], POSICION_ARANCELARIA) VALUES ('8413.70.10', '000', 'A', '07', '8413.70.10.000A')");
                con.Execute("INSERT INTO SUFIDOS (SIM, SUFIJO, NORMA, DETALLE) VALUES ('8413.70.10.000', 'AA', 'R.1234', 'MARCA')");
            }
            // The user's Excel: a title row, then an article code and its NCM on each row.
            var libro = new XSSFWorkbook();
            var hoja = libro.CreateSheet("Articulos");
            new[] { new[] { "Articulo", "NCM" }, new[] { "A-100", "8413.70.10.000" }, new[] { "B-200", "9999" } }
                .Select((fila, i) => { var row = hoja.CreateRow(i); row.CreateCell(0).SetCellValue(fila[0]); row.CreateCell(1).SetCellValue(fila[1]); return 0; }).ToList();
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            using (var archivo = File.Create(path)) { libro.Write(archivo); }
            List<ReporteSufijos.Fila> reporte = null;
            int paso = 0;

            // "Reporte Sufijos": the file chosen in the open dialog, "Ncm" chosen in the second column's combo, then
            // "Procesar Datos".
            Pantalla.Correr(() => new FormCargaExcelReporteSufijos(), form =>
            {
                var grilla = Pantalla.Campo<DataGridView>(form, "grillaExcel");
                switch (paso++)
                {
                    case 0:
                        Pantalla.Campo<FileDialog>(form, "openFileDialog1").InitialDirectory = Path.GetTempPath();
                        form.BeginInvoke(new Action(Pantalla.Boton(form, "...").PerformClick));
                        return false;
                    case 1:
                        if (!Pantalla.ElegirArchivo(path)) paso--;
                        return false;
                    case 2:
                        if (grilla.Rows.Count == 0) { paso--; return false; }
                        grilla.CurrentCell = grilla.Rows[0].Cells[1];
                        ((ComboBox)grilla.EditingControl).SelectedIndex = 1;
                        grilla.CurrentCell = grilla.Rows[0].Cells[0];
                        form.BeginInvoke(new Action(Pantalla.Boton(form, "Procesar Datos").PerformClick));
                        return false;
                    default:
                        // The report shown, then closed: no progress dialog stays behind.
                        var resultado = Pantalla.Abierto("FormReporteSufijos");
                        if (resultado != null) { reporte = (List<ReporteSufijos.Fila>)resultado.Controls.OfType<DataGridView>().Single().DataSource; resultado.BeginInvoke(new Action(resultado.Close)); }
                        return reporte != null && resultado == null && Pantalla.Abierto("ProgressDialog") == null;
                }
            });

            Assert.Equal(new[] { "8413.70.10.000A AA", "9999 NCM Invalido" }, reporte.Select(f => f.Ncm + " " + f.Sufijos));
            File.Delete(path);
        }

        [Fact]
        public void ImportarExcelInterlog_AsignaItemYSubitemSoloSiLasCantidadesCoinciden()
        {
            using (var db = new ContextoDb(standIns.Internos))
            {
                db.CaratulasSelderix.Add(new CaratulaSelderix
                {
                    Interno = "S-3001", FechaCreacion = DateTime.Now, FechaRecepcionDeSelderix = DateTime.Now, TipoOperacion = TipoOperacion.Importacion,
                    Articulos = new List<ArticuloSelderix>
                    {
                        new ArticuloSelderix { Interno = "S-3001", LineaNro = 1, ArticuloNro = "A-1", Cantidad = 4 },
                        new ArticuloSelderix { Interno = "S-3001", LineaNro = 2, ArticuloNro = "A-2", Cantidad = 6 }
                    }
                });
                db.SaveChanges();
            }
            using (var con = new SqlConnection(standIns.ProcesoXml))
            {
                con.Execute("INSERT INTO CARATULA_CARATULA (DESPACHO, TIPO_IMPO_EXPO) VALUES ('24001IC04000777C', 'I')");
                con.Execute("INSERT INTO ITEMS_ARTICULOS (IDN_DESPACHO, NRO_ITEM, CANTIDAD_DECLARADA) VALUES ('24001IC04000777C', '0001', '10')");
                con.Execute("INSERT INTO ITEMS_SUBITEMS (IDN_DESPACHO, IDN_ITEM, NRO_SUBITEM, CANTIDAD_DECLARADA) VALUES ('24001IC04000777C', '0001', '0001', '10')");
            }
            string soloLinea1 = EscribirExcelInterlog(new object[] { "S-3001", 1, 1, "1", "24001IC04000777C" });
            string ambas = EscribirExcelInterlog(new object[] { "S-3001", 1, 1, "1", "24001IC04000777C" }, new object[] { "S-3001", "2", "0001", 1, "24001IC04000777C" });

            List<Excel.ErrorArticuloInterlog> errores;
            Assert.False(Excel.ImportarExcelInterlog(new[] { soloLinea1 }, false, out errores));
            Assert.True(errores.Single().ErrorCantidades);
            Assert.Null(Articulos("S-3001").First().NroItemInterlog);

            Assert.True(Excel.ImportarExcelInterlog(new[] { ambas }, false, out errores));
            Assert.Empty(errores);
            Assert.All(Articulos("S-3001"), a => Assert.Equal("0001", a.NroItemInterlog));
            Assert.All(Articulos("S-3001"), a => Assert.Equal("0001", a.NroSubitemInterlog));
            using (var con = new SqlConnection(standIns.ProcesoXml))
            {
                Assert.Equal("S-3001", con.QueryFirst<string>("SELECT IDENTIFICADOR_PROPIO FROM CARATULA_CARATULA WHERE DESPACHO='24001IC04000777C'"));
            }
        }

        List<ArticuloSelderix> Articulos(string interno)
        {
            using (var db = new ContextoDb(standIns.Internos))
            {
                return db.ArticuloSelderix.Where(a => a.Interno == interno).OrderBy(a => a.LineaNro).ToList();
            }
        }

        internal static string EscribirExcelInterlog(params object[][] filas)
        {
            var libro = new XSSFWorkbook();
            var hoja = libro.CreateSheet("Interlog");
            var titulos = hoja.CreateRow(0);
            new[] { "Interno", "Nro. de Linea", "Nro. Item", "Nro. Subitem", "Despacho" }.Select((t, i) => { titulos.CreateCell(i).SetCellValue(t); return 0; }).ToList();
            for (int f = 0; f < filas.Length; f++)
            {
                var fila = hoja.CreateRow(f + 1);
                for (int c = 0; c < filas[f].Length; c++)
                {
                    if (filas[f][c] is int n) fila.CreateCell(c).SetCellValue(n);
                    else fila.CreateCell(c).SetCellValue((string)filas[f][c]);
                }
            }
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            using (var archivo = File.Create(path)) { libro.Write(archivo); }
            return path;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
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
        public void GenerarExcelReporteSelderix_EscribeLasFilasDelPeriodoDeCadaReporte()
        {
            var desde = new DateTime(2024, 3, 1);
            using (var db = new ContextoDb(standIns.Internos))
            {
                db.ReporteDiarioExpo.Add(new FilaReporteDiarioExpo { NroFactura = "FE-0001", NroDocumento = "24001EC01000001A", Consignatario = "CLIENTE URUGUAY", FechaOficializacion = desde.AddDays(1), Fecha = desde.AddDays(2) });
                db.ReporteDiarioExpo.Add(new FilaReporteDiarioExpo { NroFactura = "FE-0999", FechaOficializacion = desde, Fecha = desde.AddMonths(1) });
                db.ReporteVEP.Add(new FilaReporteVEP { Interno = "S-2001", NroBoleta = "VEP-778", Monto = 1500.25m, Fecha = desde.AddDays(5) });
                db.ReporteStatusSIMI.Add(new FilaReporteStatusSIMI { Carpeta = "S-2002", ReferenciaSelderix = "SIMI-42", Fecha = desde.AddDays(9) });
                db.SaveChanges();
            }
            // The import by folder: the SIMI of folder S-2003 and the declaration that cancels it, with JBA's descriptions.
            using (var db = new ContextoDb(standIns.Internos))
            {
                db.CaratulasSelderix.Add(new CaratulaSelderix
                {
                    Interno = "S-2003", FechaCreacion = desde, FechaRecepcionDeSelderix = desde, TipoOperacion = TipoOperacion.Importacion,
                    Articulos = new List<ArticuloSelderix> { new ArticuloSelderix { Interno = "S-2003", LineaNro = 1, ArticuloNro = "A-1", Cantidad = 1 } }
                });
                db.SaveChanges();
            }
            using (var con = new SqlConnection(standIns.ProcesoXml))
            {
                con.Execute("INSERT INTO CARATULA_CARATULA (DESPACHO, TIPO_IMPO_EXPO, IDENTIFICADOR_PROPIO, FECHA_OFICIALIZACION) VALUES ('24001SIMI000123A', 'I', 'S-2003', @Fecha)", new { Fecha = desde });
                con.Execute("INSERT INTO CARATULA_CARATULA (DESPACHO, TIPO_IMPO_EXPO, FECHA_OFICIALIZACION, COD_ADUANA, DIVISA_FOB, MONTO_FOB) VALUES ('24001IC04000123B', 'I', @Fecha, '001', 'DOL', 250)", new { Fecha = desde.AddDays(3) });
                con.Execute("INSERT INTO ITEMS_ARTICULOS (IDN_DESPACHO, NRO_ITEM, DECLARACION_A_CANCELAR, NRO_ITEM_A_CANCELAR, PAIS_PROCEDENCIA) VALUES ('24001IC04000123B', '0001', '24001SIMI000123A', '0001', '310')");
                con.Execute("INSERT INTO PRIVENEX2000.dbo.aduana (id, descripcion) VALUES ('001', 'BUENOS AIRES')");
                con.Execute("INSERT INTO PRIVENEX2000.dbo.divisas (id, descripcion) VALUES ('DOL', 'DOLAR ESTADOUNIDENSE')");
                con.Execute("INSERT INTO PRIVENEX2000.dbo.PAIS (id, descripcion) VALUES ('310', 'CHINA')");
                con.Execute("INSERT INTO PRIVENEX2000.dbo.JBADetalleGastos (Interno, ItemGasto, Valor) VALUES ('S-2003', '72001', 180)");
            }
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");

            // "Generar Excel" of the report screen.
            Excel.GenerarExcelReporteSelderix(desde, desde.AddMonths(1), path, ExcelWebService.GenerarReporteEstadoActual(desde, desde.AddMonths(1)).Result);

            using (var archivo = File.OpenRead(path))
            {
                var libro = new XSSFWorkbook(archivo);
                Assert.Contains("FE-0001", Textos(libro, "DiarioExpo"));
                Assert.Contains("CLIENTE URUGUAY", Textos(libro, "DiarioExpo"));
                Assert.DoesNotContain("FE-0999", Textos(libro, "DiarioExpo"));
                Assert.Contains("VEP-778", Textos(libro, "VEP"));
                Assert.Contains("SIMI-42", Textos(libro, "StatusSIMI"));
                Assert.Contains("S-2003D01", Textos(libro, "ImpoPorCarpeta"));
                Assert.Contains("24001IC04000123B", Textos(libro, "ImpoPorCarpeta"));
                Assert.Contains("BUENOS AIRES", Textos(libro, "ImpoPorCarpeta"));
                Assert.Contains("DOLAR ESTADOUNIDENSE", Textos(libro, "ImpoPorCarpeta"));
                Assert.Contains("CHINA", Textos(libro, "ImpoPorCarpeta"));
                Assert.Contains("180", Textos(libro, "ImpoPorCarpeta"));
            }
            File.Delete(path);
        }

        [Fact]
        public void ReporteLiquidacionZaltano_EscribeLasLineasDeLosInternosConSimiDelPeriodo()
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

            // "Exportar a Excel" of the Reporte Liquidación Zaltano screen.
            Excel.ExportarExcelReporteLiquidacion(path, "Liquidacion", Excel.GenerarReporteLiquidacion(desde, desde.AddMonths(1)));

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

        static string EscribirExcelInterlog(params object[][] filas)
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

/*
 * Turns a workbook description posted by the client into an .xlsx file and returns it as Base64
 * inside JSON. Each sheet is first copied into a DataTable whose column names become the header
 * row when ClosedXML inserts it as a table at A1. Every cell is then centred vertically and the
 * columns are sized to their content. The whole workbook is held in memory before it is encoded.
 */
using GarneRen.WebUtils.Entidades;
using GarneRen.General.Entidades.Excel;
using ClosedXML.Excel;
using System;
using System.Data;
using System.IO;
using System.Web;
using System.Web.Mvc;

namespace GarneRen.WebUtils.Controllers
{
    public class WebUtilsExcelController : WebUtilsBaseUtilidadesController
    {
        public JsonResult DescargarExcel(LibroExcelUtils LibroExcel)
        {
            var Descarga = new WebUtilsDescarga();

            var wb = new XLWorkbook();

            foreach (var HojaUtil in LibroExcel.Hojas)
            {
                DataSet dataSet = new DataSet();
                DataTable dt = new DataTable();
                dataSet.Tables.Add(dt);

                // Column names must be unique within a sheet, since DataTable rejects duplicates.
                foreach (var CUtil in HojaUtil.Tabla.Columnas)
                {
                    var dc = new DataColumn();
                    dc.ColumnName = CUtil.Nombre;
                    dt.Columns.Add(dc);
                }

                foreach (var RUtil in HojaUtil.Tabla.Filas)
                {
                    DataRow NuevaFila = dt.NewRow();

                    int ColumnasAgregadas = 0;

                    // Cells fill columns by position, so a row must not have more cells than the
                    // sheet has columns; missing trailing cells stay empty.
                    foreach (var CUtil in RUtil.Celdas)
                    {
                        if (CUtil.Valor != null)
                        {
                            // HTML line breaks become real newlines so that multi-line text shows
                            // inside one cell.
                            while (CUtil.Valor.Contains("<br/>"))
                            {
                                CUtil.Valor = CUtil.Valor.Replace("<br/>", Environment.NewLine);
                            }
                        }

                        NuevaFila[ColumnasAgregadas] = CUtil.Valor;
                        ColumnasAgregadas++;
                    }

                    dt.Rows.Add(NuevaFila);
                }

                // Sheet names come from the input and must differ across sheets for ClosedXML to
                // accept them.
                var VentanaExcel = wb.Worksheets.Add(HojaUtil.Nombre);
                var table = VentanaExcel.Cell(1, 1).InsertTable(dt);


                foreach (var cell in VentanaExcel.Cells())
                { 
                    cell.Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                }
                  

                VentanaExcel.Columns().AdjustToContents();                
            }

            var MemoryStream = new MemoryStream();
            wb.SaveAs(MemoryStream);
            MemoryStream.Position = 0;

            Descarga.NombreArchivoDescarga = LibroExcel.NombreArchivo;
            Descarga.ArchivoBase64 = Convert.ToBase64String(MemoryStream.ToArray());
            Descarga.Existe = true;

            // MaxJsonLength is raised because the Base64 payload of a large workbook easily
            // exceeds the default serializer limit.
            return new JsonResult() { Data = Descarga, MaxJsonLength = int.MaxValue, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
        }
    }
}

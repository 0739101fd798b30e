/*
 * Reads Excel workbooks with ExcelDataReader, writes them with ClosedXML, and checks an uploaded
 * workbook against a stored template. ValidarExcelPlantillaLogin loads a template with
 * LoginUtils.ObtenerPlantillaExcel and reads the bytes through LeerExcel. It then annotates that
 * template object in place with a pass/fail flag for each check and a copy of each data cell, and
 * returns it. GenerarExcel goes the other way: it turns sheets, columns and positional cells into
 * one table per worksheet and returns the saved workbook bytes.
 */
using GarneRen.General.Entidades.Excel;
using ClosedXML.Excel;
using ExcelDataReader;
using System;
using System.Data;
using System.IO;
using System.Linq;

namespace GarneRen.General
{
    public static class ExcelUtils
    {
        /// <summary>
        /// Sheets are matched to template sheets by position, not by name, and the first row of
        /// each sheet is the header. Flags are only ever set to true here, except NombresColumnas,
        /// which starts true and is cleared on a mismatch. Any flag not set keeps the entity's
        /// default.
        /// </summary>
        public static Entidades.Login.PlantillaExcel.UtilidadesPlantillaExcel ValidarExcelPlantillaLogin(byte[] Excel, int PlantillaExcelID)
        {
            var plantillaObtenida = GarneRen.General.LoginUtils.ObtenerPlantillaExcel(PlantillaExcelID);

            var documentoExcel = GarneRen.General.ExcelUtils.LeerExcel(Excel);

            if (documentoExcel.Tables.Count == plantillaObtenida.Hojas.Count)
            {
                plantillaObtenida.ResultadoValidacion_CantidadHojas = true;
            }

            int numeroHoja = 0;

            foreach (DataTable hojaExcelObtenida in documentoExcel.Tables)
            {
                // An upload with more sheets than the template gets an empty sheet entry marked as
                // not required, so the rest of the loop can index it safely.
                if (numeroHoja >= plantillaObtenida.Hojas.Count)
                {
                    plantillaObtenida.Hojas.Add(new Entidades.Login.PlantillaExcel.UtilidadesHojaPlantillaExcel());
                    plantillaObtenida.Hojas[numeroHoja].ResultadoValidacion_Necesaria = false;
                }

                plantillaObtenida.Hojas[numeroHoja].Excel_Nombre = hojaExcelObtenida.TableName;

                if (hojaExcelObtenida.TableName == plantillaObtenida.Hojas[numeroHoja].Nombre)
                {
                    plantillaObtenida.Hojas[numeroHoja].ResultadoValidacion_Nombre = true;
                }
                
                if (hojaExcelObtenida.Columns.Count == plantillaObtenida.Hojas[numeroHoja].Columnas.Count)
                {
                    plantillaObtenida.Hojas[numeroHoja].ResultadoValidacion_CantidadColumnas = true;
                }

                plantillaObtenida.Hojas[numeroHoja].Excel_CantidadColumnas = hojaExcelObtenida.Columns.Count;
                // Recorded before the data-row loop, which can append template columns. A sheet
                // with 3 columns against a 2-column template keeps 2 here, while Columnas grows to
                // 3.
                plantillaObtenida.Hojas[numeroHoja].Plantilla_CantidadColumnas = plantillaObtenida.Hojas[numeroHoja].Columnas.Count;

                int numeroColumna = 0;
                plantillaObtenida.Hojas[numeroHoja].ResultadoValidacion_NombresColumnas = true;

                foreach (DataColumn columnaExcelObtenida in hojaExcelObtenida.Columns)
                {
                    Entidades.Login.PlantillaExcel.UtilidadesColumnaHojaPlantillaExcel plantillaColumnaObtenida = null;

                    if (numeroHoja < plantillaObtenida.Hojas.Count && numeroColumna < plantillaObtenida.Hojas[numeroHoja].Columnas.Count)
                    {
                        plantillaColumnaObtenida = plantillaObtenida.Hojas[numeroHoja].Columnas[numeroColumna];
                    }

                    string valor = "";

                    // Row 0 holds the header text because LeerExcel reads without header
                    // configuration. An empty sheet compares each template name against "".
                    if (hojaExcelObtenida.Rows.Count > 0)
                    {
                        valor = hojaExcelObtenida.Rows[0][numeroColumna].ToString();
                    }

                    // Extra upload columns with no template counterpart are not name-checked and
                    // do not clear NombresColumnas.
                    if (plantillaColumnaObtenida != null)
                    {
                        if (valor == plantillaColumnaObtenida.Nombre)
                        {
                            plantillaColumnaObtenida.ResultadoValidacion_Nombre = true;
                        }
                        else
                        {
                            plantillaObtenida.Hojas[numeroHoja].ResultadoValidacion_NombresColumnas = false;
                        }

                        plantillaColumnaObtenida.Excel_Nombre = valor;
                    }

                    numeroColumna++;
                }

                numeroColumna = 0;
                int fila = 0;

                foreach (DataRow row in hojaExcelObtenida.Rows)
                {
                    // Data starts at row 1. Sheet row n is stored in Filas[n - 1], so row 1 goes
                    // into Filas[0].
                    if (fila > 0)
                    {
                        numeroColumna = 0;

                        if (numeroHoja >= plantillaObtenida.Hojas.Count)
                        {
                            plantillaObtenida.Hojas.Add(new Entidades.Login.PlantillaExcel.UtilidadesHojaPlantillaExcel());
                        }

                        plantillaObtenida.Hojas[numeroHoja].Filas.Add(new Entidades.Login.PlantillaExcel.UtilidadesFilaPlantillaExcel());

                        foreach (DataColumn colunma in hojaExcelObtenida.Columns)
                        {
                            // Adds a blank template column for each extra upload column so every
                            // cell has a Columna to point to. The blank column has no type, so its
                            // cells count as valid.
                            if (numeroColumna >= plantillaObtenida.Hojas[numeroHoja].Columnas.Count)
                            {
                                plantillaObtenida.Hojas[numeroHoja].Columnas.Add(new Entidades.Login.PlantillaExcel.UtilidadesColumnaHojaPlantillaExcel());
                            }

                            string valor = row.ItemArray[numeroColumna].ToString();

                            var plantillaColumna = plantillaObtenida.Hojas[numeroHoja].Columnas[numeroColumna];
                            var celda = new GarneRen.General.Entidades.Login.PlantillaExcel.UtilidadesCeldaPlantillaExcel();
                            celda.Columna = plantillaColumna;
                            celda.Valor = valor;
                            
                            // The column's TipoDatoID picks the check. A type ID outside these
                            // cases leaves ResultadoValidacion_Valor at its default.
                            if (plantillaColumna.TipoDatoID == (int)GarneRen.General.Entidades.Login.PlantillaExcel.Enums.TipoDatoPlantillaEnum.LetrasSinEspaciosNiNumeros)
                            {
                                celda.ResultadoValidacion_Valor = CadenaUtils.EsSoloLetras(celda.Valor);
                            }
                            else if (plantillaColumna.TipoDatoID == (int)GarneRen.General.Entidades.Login.PlantillaExcel.Enums.TipoDatoPlantillaEnum.Numeros)
                            {
                                celda.ResultadoValidacion_Valor = CadenaUtils.EsSoloNumeros(celda.Valor);
                            }
                            else if (plantillaColumna.TipoDatoID == (int)GarneRen.General.Entidades.Login.PlantillaExcel.Enums.TipoDatoPlantillaEnum.Fecha)
                            {
                                celda.ResultadoValidacion_Valor = CadenaUtils.EsFecha(celda.Valor);
                            }
                            else if (plantillaColumna.TipoDatoID == (int)GarneRen.General.Entidades.Login.PlantillaExcel.Enums.TipoDatoPlantillaEnum.CUIL)
                            {
                                celda.ResultadoValidacion_Valor = GarneRen.General.PersonaUtils.ValidarCUIL(celda.Valor, true);
                            }
                            else if (plantillaColumna.TipoDatoID == null)
                            {
                                celda.ResultadoValidacion_Valor = true;
                            }

                            plantillaObtenida.Hojas[numeroHoja].Filas[fila - 1].Celdas.Add(celda);
                            numeroColumna++;
                        }
                    }

                    fila++;
                }

                numeroHoja++;
            }

            return plantillaObtenida;
        }

        /// <summary>
        /// Opens the file for reading. With ValoresConFormato null or true, it returns one
        /// DataTable per sheet from ExcelDataReader's AsDataSet with its default settings, so
        /// columns have generated names and the header row stays as row 0.
        /// </summary>
        public static DataSet LeerExcel(string RutaExcel, bool? ValoresConFormato = null)
        {
            using (var stream = System.IO.File.Open(RutaExcel, FileMode.Open, FileAccess.Read))
            {
                using (var reader = ExcelReaderFactory.CreateReader(stream))
                {
                    if (ValoresConFormato == null || ValoresConFormato == true)
                    {       //Crea tabla con valores formateados
                        return reader.AsDataSet();
                    }
                    else
                    {
                        do
                        {
                            while (reader.Read())
                            {
                                Console.WriteLine(reader.GetGuid(0));
                            }
                        } while (reader.NextResult());
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Byte-array version of LeerExcel, used by ValidarExcelPlantillaLogin. ExcelDataReader
        /// detects the workbook format from the stream contents.
        /// </summary>
        public static DataSet LeerExcel(byte[] ArchivoExcel, bool? ValoresConFormato = null)
        {
            using (MemoryStream mem = new MemoryStream(ArchivoExcel))
            {
                using (var reader = ExcelReaderFactory.CreateReader(mem))
                {
                    if (ValoresConFormato == null || ValoresConFormato == true)
                    {       //Crea tabla con valores formateados
                        return reader.AsDataSet();
                    }
                    else
                    {
                        do
                        {
                            while (reader.Read())
                            {
                                Console.WriteLine(reader.GetGuid(0));
                            }
                        } while (reader.NextResult());
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Builds one worksheet per HojaExcelUtils. Column names must be unique within a sheet,
        /// because DataTable rejects duplicates. Each row must not have more cells than the sheet
        /// has columns, since cells are placed by position.
        /// </summary>
        public static byte[] GenerarExcel(Entidades.Excel.LibroExcelUtils LibroExcel)
        {
            XLWorkbook wb = new XLWorkbook();

            foreach (Entidades.Excel.HojaExcelUtils hojaExcel in LibroExcel.Hojas)
            {
                DataSet ds = new DataSet();
                DataTable dataTable = new DataTable();
                ds.Tables.Add(dataTable);

                foreach (ColumnaExcelUtils columnaExcel in hojaExcel.Tabla.Columnas)
                {
                    DataColumn columna = new DataColumn();
                    columna.ColumnName = columnaExcel.Nombre;
                    dataTable.Columns.Add(columna);
                }

                foreach (FilaExcelUtils fila in hojaExcel.Tabla.Filas)
                {
                    DataRow dataRow = dataTable.NewRow();
                    int iteradorCelda = 0;

                    foreach (CeldaExcelUtils celda in fila.Celdas)
                    {
                        if (celda.Valor != null)
                        {
                            // Turns HTML line breaks into real newlines so the cell shows line
                            // breaks. This changes celda.Valor in the caller's object as well.
                            while (celda.Valor.Contains("<br/>"))
                            {
                                celda.Valor = celda.Valor.Replace("<br/>", System.Environment.NewLine);
                            }
                        }

                        dataRow[iteradorCelda] = celda.Valor;
                        iteradorCelda++;
                    }

                    dataTable.Rows.Add(dataRow);
                }

                var ws = wb.Worksheets.Add(hojaExcel.Nombre);
                // Inserting the DataTable at A1 writes the column names as the header row of an
                // Excel table, with data starting in row 2. The columns are then sized to fit
                // their contents.
                var tabla = ws.Cell(1, 1).InsertTable(dataTable);
                ws.Columns().AdjustToContents();
            }

            // The workbook is saved to memory and returned as bytes. No file is written to disk.
            MemoryStream stream = new MemoryStream();
            wb.SaveAs(stream);
            stream.Position = 0;

            return stream.ToArray();
        }
    }
}

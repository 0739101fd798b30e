/*
 * Reads typed values from NPOI spreadsheet cells, evaluating formulas with one evaluator created
 * from the workbook passed to the constructor. Text comes back as the cell's formatted display
 * string. Numbers, decimals and dates accept a numeric cell or a formula that evaluates to a
 * number. A cell of another type raises InvalidOperationException naming it in column-letter and
 * row form, such as B7.
 */
using System;
using NPOI.SS.UserModel;

namespace Privenex.LibProcesoSelderix
{
    class LectorCeldasExcel
    {
        private DataFormatter formatter;
        private IFormulaEvaluator evaluador;

        public LectorCeldasExcel(IWorkbook excel)
        {
            this.formatter = new DataFormatter();
            this.evaluador = excel.GetCreationHelper().CreateFormulaEvaluator();
        }

        /// <summary>
        /// Turns a zero-based column index into spreadsheet letters by repeated base-26 division
        /// with no zero digit: for index 27, dividend 28 gives remainder 1 ('B'), then 1 gives
        /// remainder 0 ('A'), yielding AB.
        /// </summary>
        private static String GetExcelColumnName(int columnNumber)
        {
            int dividend = columnNumber + 1;
            string columnName = String.Empty;
            int modulo;

            while (dividend > 0)
            {
                modulo = (dividend - 1) % 26;
                columnName = Convert.ToChar(65 + modulo).ToString() + columnName;
                dividend = (int)((dividend - modulo) / 26);
            }

            return columnName;
        } 

        public String ObtenerDatoString(ICell celda)
        { 
            return this.formatter.FormatCellValue(celda, this.evaluador).Trim();
        }

        public Double ObtenerDatoDouble(ICell celda)
        {
            if (celda != null)
            {
                if (celda.CellType == CellType.Numeric)
                {
                    return celda.NumericCellValue;
                }
                else if (celda.CellType == CellType.Formula)
                {
                    CellValue cellValue = this.evaluador.Evaluate(celda);
                    if (cellValue.CellType == CellType.Numeric)
                    {
                        return cellValue.NumberValue;
                    }
                }
            }
            // RowIndex is zero-based, so +1 gives the row number shown to users.
            throw new InvalidOperationException("Intentó obtener número de celda " + GetExcelColumnName(celda.ColumnIndex) + (celda.RowIndex + 1));
        }
        public Decimal ObtenerDatoDecimal(ICell celda)
        {
            // Reuses ObtenerDatoDouble, so the same cell rules apply; Convert.ToDecimal throws
            // OverflowException beyond the decimal range.
            return Convert.ToDecimal(this.ObtenerDatoDouble(celda));
        }

        public DateTime ObtenerDatoFecha(ICell celda)
        {
            // Requires a cell whose number format is a date format; plain numbers are refused.
            if (celda != null && DateUtil.IsCellDateFormatted(celda))
            {
                if (celda.CellType == CellType.Numeric)
                {
                    return celda.DateCellValue;
                }
                else if (celda.CellType == CellType.Formula)
                {
                    CellValue cellValue = this.evaluador.Evaluate(celda);
                    if (cellValue.CellType == CellType.Numeric)
                    {
                        return DateUtil.GetJavaDate(cellValue.NumberValue);
                    }
                }
            }
            throw new InvalidOperationException("Intentó obtener fecha de celda " + GetExcelColumnName(celda.ColumnIndex) + (celda.RowIndex + 1));
        }

    }

}

namespace Privenex.LibReporteExcel4
{
    /// <summary>
    /// Formato del archivo que escribe LibroReporteExcel. Los nombres repetidos son los que usa cada programa.
    /// </summary>
    public enum FormatoExcel
    {
        Xls = 0,
        XLS = 0,
        Excel_97_2003 = 0,
        Xlsx = 1,
        XLSX = 1,
        Excel_2007 = 1
    }
}

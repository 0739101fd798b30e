namespace Privenex.JaldeMex.GeneralLIb.Models
{
    /// <summary>
    /// Tipos de archivo que el FileController acepta (appSetting PipedInnerAllowedFiles, separados por |).
    /// </summary>
    public enum FileControllerFileTypes
    {
        SimTxt,
        Pdf,
        Excel,
        Csv,
        Image,
        Txt
    }
}

namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Tipo de contenido de un mensaje de chat (TipoMensajeID).
    /// </summary>
    public enum UtilidadesTipoMensajeEnum
    {
        Texto = 1,
        Imagen = 2,
        PDF = 3,
        Word = 4,
        Excel = 5,
        ExcelXlsx = 6,
    }
}

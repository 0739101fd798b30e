namespace Privenex.Privenex.SetiUploader
{
    /// <summary>
    /// Estados de F3101 y FamiliasXF3101 (columna Estado), con los valores que usa el SQL de DA
    /// (ver DA.getDescripcionEstado).
    /// </summary>
    public enum Estados
    {
        Pendiente = 0,
        ProcesadoCOnError = 5,
        ErrorF3101 = 7,
        ErrorAlGetTicket = 8,
        ErrorEnCaptcha = 9,
        ProcesadoOk = 15,
        ProcesadoOKRatificadoError = 19,
        ProcesadoOkEnRatificacion = 20,
        ProcesadoOKRatificado = 25,
        ProcesadoOkNoRatificado = 26
    }
}

namespace Privenex.Afip.LoginV2
{
    /// <summary>
    /// Resultado de cada paso del login de AFIP (ResponseAfip.Code). OK es 0.
    /// </summary>
    public enum RESPONSE_CODE
    {
        OK = 0,
        ERROR_CARGA_PAGINA = 1,
        ERROR_LOGIN = 2,
        ERROR_TOKEN = 3,
        ERROR_PORTAL = 4,
        ERROR_SERVICIO = 5,
        EXCEPTION = 99
    }
}

namespace GarneRen.General.Entidades.Web
{
    /// <summary>
    /// Response format of a web result.
    /// </summary>
    public enum TipoResultadoWebEnum
    {
        Json = 1,
        Xml = 2,
        JSON = Json,
        json = Json,
        /// <summary>
        /// JSON cuyo error HTTP no se loguea
        /// </summary>
        json_no_error = 3,
        /// <summary>
        /// Cuerpo de la respuesta como texto; si se pide un tipo distinto de string se deserializa el JSON
        /// </summary>
        String = 4,
        Texto = String,
        /// <summary>
        /// Cuerpo de la respuesta como byte[]
        /// </summary>
        Binario = 5,
        /// <summary>
        /// Objeto deserializado del JSON de la respuesta
        /// </summary>
        Object = 6,
    }
}

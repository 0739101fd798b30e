namespace GarneRen.General.Entidades.Enums
{
    /// <summary>
    /// The HTTP methods that are supported: GET is 1 and POST is 2.
    /// </summary>
    public enum HttpMethodEnum
    {
        /// <summary>
        /// Método comunmente usado para solicitar información. El uso de GET sólo se debería utilizar para obtener datos.
        /// </summary>
        GET = 1,

        /// <summary>
        /// Se utiliza como un método para enviar información al servidor. Los datos enviados se incluyen en el cuerpo de la consulta HTTP.
    /// El uso de POST también se emplea para el envío de datos a una API Web.
        /// </summary>
        POST = 2
    }
}

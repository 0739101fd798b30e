namespace GarneRen.WebUtils.Entidades.Parametros
{
    /// <summary>
    /// Parametros para generar el chat del cliente.
    /// </summary>
    public class ParametrosVistaParcialChatCliente
    {
        /// <summary>
        /// Set to "" rather than left null so the value is never null when the instance is first
        /// created.
        /// </summary>
        public string SubDirectorioWeb { get; set; }
        public ParametrosVistaParcialChatCliente()
        {
            SubDirectorioWeb = "";
        }
    }
}

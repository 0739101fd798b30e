namespace GarneRen.WebUtils.Entidades.Parametros
{
    /// <summary>
    /// Parametros para generar el chat de la mesa.
    /// </summary>
    public class ParametrosVistaParcialChatMesa
    {
        /// <summary>
        /// Set to "" rather than left null so the value is never null when the instance is first
        /// created.
        /// </summary>
        public string SubDirectorioWeb { get; set; }
        public ParametrosVistaParcialChatMesa()
        {
            SubDirectorioWeb = "";
        }
    }
}

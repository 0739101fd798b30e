namespace Privenex.ZaltanoMongo.DA.Models
{
    /// <summary>
    /// A customs office. Codigo is its identifier for ICodigo.
    /// </summary>
    public class Aduana : ICodigo
    {
        /// <summary>
        /// Código de la Aduana que se usa en DIs
        /// </summary>
        public string Codigo { get; set; }

        public string Descripcion { get; set; }
    }
}

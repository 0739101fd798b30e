using System.Collections.Generic;

namespace Privenex.ZaltanoMongo.DA.Resultados
{
    /// <summary>
    /// Se utiliza en el <see cref="ZaltanoMongoDA.ExisteArticuloCatalogo(int, IEnumerable{string})"/> para
    /// poder distinguir los códigos de catálogo que no están en el cliente.
    /// </summary>
    public class ResultadoExisteArticuloCatalogo
    {
        /// <summary>
        /// Existe is false when the pair CodigoCatalogo and CodigoArticulo is not found for the
        /// client.
        /// </summary>
        public string CodigoCatalogo { get; set; }

        public string CodigoArticulo { get; set; }

        /// <summary>
        /// This is a plain bool, so an unset row reads as not found.
        /// </summary>
        public bool Existe { get; set; }
    }
}

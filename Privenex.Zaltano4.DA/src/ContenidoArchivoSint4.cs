using Privenex.Zaltano4.Entidades;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Privenex.Zaltano4
{
    /// <summary>
    /// Contenido del archivo que se puede guardar o recuperar de la carpeta Compartida Zaltano a través del API.
    /// </summary>
    public class ContenidoArchivoSint4
    {
        /// <summary>
        /// JsonProperty fixes each JSON key, so renaming a C# property keeps the stored file
        /// format. Each entry carries one cover sheet with its own subitems and cancellations.
        /// </summary>
        [JsonProperty("Entradas")]
        public List<ContenidoArchivoSint4.Entrada> Entradas { get; set; }

        public class Entrada
        {
            [JsonProperty("Caratula")]
            public CaratulaZaltano Caratula { get; set; }

            [JsonProperty("Subitems")]
            public List<Subitem> Subitems { get; set; }

            [JsonProperty("Cancelaciones")]
            public List<CancelacionSubitem> Cancelaciones { get; set; }

            [JsonProperty("NombreImportador")]
            public string NombreImportador { get; set; }
            [JsonProperty("NombreDespachante")]
            public string NombreDespachante { get; set; }
            /// <summary>
            /// The names travel as plain text beside the data.
            /// </summary>
            [JsonProperty("NombreVendedor")] // Nombre del vendedor agregado a la entrada para mostrarlo en el registro de rastreabilidad.
            public string NombreVendedor { get; set; }
        }
    }
}

using System;

namespace GarneRen.General.Entidades.Atributos.WebApi
{
    /// <summary>
    /// Marks a web API result member; Descripcion holds its text.
    /// </summary>
    public class ResultadoWebApiAttribute : Attribute
    {
        /// <summary>
        /// Descripción del resultado
        /// </summary>
        public string Descripcion { get; set; }
    }
}

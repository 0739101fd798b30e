using System;

namespace GarneRen.General.Entidades.Atributos.WebApi
{
    /// <summary>
    /// Marks a result code of a web API member; Descripcion holds its text.
    /// </summary>
    public class CodigoResultadoWebApiAttribute : Attribute
    {
        /// <summary>
        /// Descripción del código de resultado
        /// </summary>
        public string Descripcion { get; set; }
    }
}

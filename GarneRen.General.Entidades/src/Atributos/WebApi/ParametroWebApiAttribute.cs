/*
 * Attribute that describes a web API parameter and marks whether it is required.
 */
using System;

namespace GarneRen.General.Entidades.Atributos.WebApi
{
    public class ParametroWebApiAttribute : Attribute
    {
        /// <summary>
        /// Only Descripcion is stored here; Obligatorio stays false unless set as a named argument.
        /// </summary>
        public ParametroWebApiAttribute(String Descripcion = "", bool SerializarDescripcionJson = false)
        {
            this.Descripcion = Descripcion;
        }

        public string Descripcion { get; set; }
        public Boolean Obligatorio { get; set; }
    }
}

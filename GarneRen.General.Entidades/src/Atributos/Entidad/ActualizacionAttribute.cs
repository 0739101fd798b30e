/*
 * Attribute with a single flag, Actualizar, that defaults to false.
 */
using System;

namespace GarneRen.General.Entidades.Atributos.Entidad
{
    public class ActualizacionAttribute : Attribute
    {
        public bool Actualizar { get; set; }
    }
}

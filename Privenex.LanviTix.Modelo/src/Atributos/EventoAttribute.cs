/*
 * Declares an attribute whose settable Nombre string names an event.
 */
using System;

namespace Privenex.LanviTix.Modelo.Atributos
{
    public class EventoAttribute : Attribute
    {
        public string Nombre { get; set; }
    }
}

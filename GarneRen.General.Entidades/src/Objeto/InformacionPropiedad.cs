/*
 * Holds what reflection yields about one property, its type, attributes, token and an order,
 * alongside its PropertyInfo.
 */
namespace GarneRen.General.Entidades.Objeto
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    public class InformacionPropiedad
    {
        public string Nombre { get; set; }
        public string DisplayName { get; set; }
        public Type Tipo { get; set; }
        public List<object> Atributos { get; set; }
        public int MetaDataToken { get; set; }
        public int Orden { get; set; }
        public PropertyInfo PropertyInfo { get; set; }

        public InformacionPropiedad()
        {
            // The attribute list starts empty so callers can add to it without a null check.
            Atributos = new List<object>();
        }
    }
}

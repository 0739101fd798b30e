/*
 * Writes any object as JSON by reflection, with base-type properties first and then the properties
 * declared further down, skipping indexers in that second pass. Each property is written as a
 * plain value, as an array whose items recurse through WriteJson, or as a nested object that also
 * recurses. The serializer argument is passed along but never used, so its settings and other
 * converters play no part for nested members. ReadJson returns null, so this converter produces
 * nothing when reading.
 */
using GarneRen.General;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace GarneRen.General.Entidades.Json
{
    public class ConversorEjemploJsonConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, Object value, JsonSerializer serializer)
        {
            writer.WriteStartObject();

            if (value != null)
            {
                List<String> PropiedadesBase = new List<string>();
                foreach (PropertyInfo p in value.GetType().BaseType.GetProperties())
                {
                    EscribirPropiedad(p, writer, value, serializer);
                    // Base names are recorded so the second pass does not write them again when
                    // the derived type exposes them too.
                    PropiedadesBase.Add(p.Name);
                }

                foreach (PropertyInfo p in value.GetType().GetProperties().Where(P => !PropiedadesBase.Contains(P.Name) && P.GetIndexParameters().Length == 0))
                {
                    EscribirPropiedad(p, writer, value, serializer);
                }
            }

            writer.WriteEndObject();
        }

        private void EscribirPropiedad(PropertyInfo Propiedad, JsonWriter Writer, object Value, JsonSerializer Serializer)
        {
            if (Propiedad.EsPropiedadBasica())
            {
                var Valor = Propiedad.GetValue(Value);

                // A null basic value is replaced by whatever ObtenerValorDefecto gives for the
                // declared property type before it is written.
                if (Valor == null)
                {
                    Valor = Valor.ObtenerValorDefecto(Propiedad.PropertyType);
                }

                Writer.WritePropertyName(Propiedad.Name);

                Writer.WriteValue(Valor);
            }
            else if (Propiedad.EsPropiedadLista())
            {
                Writer.WritePropertyName(Propiedad.Name);
                Writer.WriteStartArray();

                var Lista = (System.Collections.IEnumerable)Propiedad.GetValue(Value);

                // A null list still produces the property name with an empty array.
                if (Lista != null)
                {
                    foreach (var v in Lista)
                    {
                        this.WriteJson(Writer, v, Serializer);
                    }
                }

                Writer.WriteEndArray();
            }
            else if (!Propiedad.EsPropiedadBasica())
            {
                var Valor = Propiedad.GetValue(Value);

                // A null nested object is left out entirely, name included.
                if (Valor != null)
                {
                    Writer.WritePropertyName(Propiedad.Name);

                    this.WriteJson(Writer, Valor, Serializer);
                }
            }
        }

        public override Object ReadJson(JsonReader reader, Type objectType, Object existingValue, JsonSerializer serializer)
        {
            return null;
        }

        public override bool CanConvert(Type objectType)
        {
            return true;
        }
    }
}

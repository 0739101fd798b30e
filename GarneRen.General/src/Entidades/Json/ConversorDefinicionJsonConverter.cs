/*
 * Writes any object as a JSON documentation object rather than as its data. WriteJson writes the
 * properties declared on the base type first, then those the concrete type adds, and hands each
 * one to EscribirPropiedad. A simple property becomes a key holding its name plus an HTML-styled
 * type label, and its value is either an attribute description (under DefinicionContractResolver)
 * or the property's current value as text. Lists become arrays, and other non-null objects are
 * written recursively through WriteJson. ReadJson returns null, and CanConvert accepts every type.
 */
using GarneRen.General.Entidades.Atributos.WebApi;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace GarneRen.General.Entidades.Json
{
    public class ConversorDefinicionJsonConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // The object is opened before the null check, so a null value is still written as an
            // empty object.
            writer.WriteStartObject();

            if (value != null)
            {
                //PROPIEDADES DE LA CLASE PADRE
                List<string> PropiedadesBase = new List<string>();
                foreach (PropertyInfo p in value.GetType().BaseType.GetProperties())
                {
                    EscribirPropiedad(p, writer, value, serializer);
                    // Base names are recorded so the second pass skips them; a property on the
                    // concrete type that shares a base property's name is therefore written only
                    // once, from the base type.
                    PropiedadesBase.Add(p.Name);
                }

                //PROPIEDADES DEL TIPO ESPECIFICO
                foreach (PropertyInfo p in value.GetType().GetProperties().Where(P => !PropiedadesBase.Contains(P.Name)))
                {
                    EscribirPropiedad(p, writer, value, serializer);
                }
            }

            writer.WriteEndObject();
        }

        private void EscribirPropiedad(PropertyInfo Propiedad, JsonWriter Writer, object Value, JsonSerializer Serializer)
        {
            // Simple properties get a decorated key and a string value; every value, including
            // numbers, is written as a string.
            if (PropiedadUtils.EsPropiedadBasica(Propiedad))
            {
                // BUSCO LA DESCRIPCION DE LA PROPIEDAD BASADA EN ATRIBUTOS PERSONALIZADOS
                string Descripcion = "";
                bool EsObligatorio = false;
                // Under DefinicionContractResolver the text comes from the property's attributes
                // and never from its value; any other resolver writes the current value's
                // ToString, or an empty string for null.
                if (Serializer.ContractResolver is DefinicionContractResolver)
                {
                    //PARÁMETRO
                    ParametroWebApiAttribute AtributoParametro = (ParametroWebApiAttribute)Attribute.GetCustomAttribute(Propiedad, typeof(ParametroWebApiAttribute));
                    if (AtributoParametro != null)
                    {
                        Descripcion = AtributoParametro.Descripcion;
                        EsObligatorio = AtributoParametro.Obligatorio;
                    }

                    //RESULTADO
                    ResultadoWebApiAttribute AtributoResultado = (ResultadoWebApiAttribute)Attribute.GetCustomAttribute(Propiedad, typeof(ResultadoWebApiAttribute));
                    // If both attributes are present, the result description replaces the
                    // parameter description, but the obligatory flag from the parameter attribute
                    // is kept.
                    if (AtributoResultado != null)
                    {
                        Descripcion = AtributoResultado.Descripcion;
                    }
                }
                else
                {
                    Object Valor = Propiedad.GetValue(Value);
                    if (Valor != null)
                        Descripcion = Valor.ToString();
                }
                Descripcion = HtmlUtils.ArmarSpan(Descripcion, "#488494");

                String Tipo = "";
                //SI ES UN TIPO "NULLABLE"
                if (Nullable.GetUnderlyingType(Propiedad.PropertyType) != null)
                {
                    // Nullable types are unwrapped, so an int? property is labelled with the same
                    // name as an int property.
                    Tipo = PropiedadUtils.ObtenerNombreDescriptivo(Nullable.GetUnderlyingType(Propiedad.PropertyType));
                }
                else
                {
                    Tipo = PropiedadUtils.ObtenerNombreDescriptivo(Propiedad.PropertyType);
                }
                // For a required property the key becomes the name followed by one span that wraps
                // " (type)" and an inner " [Obligatorio]" span.
                Tipo = " (" + Tipo + ")";
                if(EsObligatorio)
                    Tipo += HtmlUtils.ArmarSpan(" [Obligatorio]", "#ad7726");
                Tipo = HtmlUtils.ArmarSpan(Tipo, "#468f3d");

                // The HTML label is part of the key itself, so the keys are not the plain property
                // names.
                Writer.WritePropertyName(Propiedad.Name + Tipo);
                Writer.WriteValue(Descripcion);
            }
            else if (PropiedadUtils.EsPropiedadLista(Propiedad))
            {
                Writer.WritePropertyName(Propiedad.Name);
                Writer.WriteStartArray();
                System.Collections.IEnumerable Lista = (System.Collections.IEnumerable)Propiedad.GetValue(Value);
                if (Lista != null)
                {
                    foreach (Object Objeto in Lista)
                    {
                        // Simple items are written as their value; other items are written as a nested
                        // documentation object. A null list still gives an empty array.
                        if (Objeto != null && (Objeto is string || Objeto is decimal || Objeto is DateTime || Objeto.GetType().IsPrimitive || Objeto.GetType().IsEnum))
                            Writer.WriteValue(Objeto);
                        else
                            WriteJson(Writer, Objeto, Serializer);
                    }
                }
                Writer.WriteEndArray();
            }
            else if (!PropiedadUtils.EsPropiedadBasica(Propiedad))
            {
                // Here a null nested object is left out entirely, key included, while a non-null
                // one is written through WriteJson with no guard against reference cycles.
                Object Valor = Propiedad.GetValue(Value);
                if (Valor != null)
                {
                    Writer.WritePropertyName(Propiedad.Name);
                    WriteJson(Writer, Valor, Serializer);
                }
            }
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Always returns null whatever the input, so deserializing through this converter
            // never produces an object.
            return null;
        }

        public override bool CanConvert(Type objectType)
        {
            // Returning true means that, once registered, this converter handles every type it is
            // offered.
            return true;
        }

    }
}

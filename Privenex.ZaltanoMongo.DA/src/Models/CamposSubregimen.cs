/*
 * Holds per-subregime boolean flags, keyed by field name, that CampoSeDebeEsconder reads to decide
 * whether a field is hidden. The class map from RegisterClassMap routes the Mongo document's extra
 * elements into the private _campos dictionary. The nested JsonConverter fills the same dictionary
 * from a JSON Campos object. Campos exposes the non-null entries as booleans.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using MongoDB.Bson.Serialization.Attributes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class CamposSubregimen
    {
        public class JsonConverter : Newtonsoft.Json.JsonConverter
        {
            public override bool CanConvert(Type objectType)
            {
                return (objectType == typeof(CamposSubregimen));
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                JObject jsonObject = JObject.Load(reader);

                var val = new CamposSubregimen();

                val.Id = jsonObject["Id"].Value<string>();
                val.Subregimen = jsonObject["Subregimen"].Value<string>();
                val._campos = jsonObject["Campos"].ToObject<Dictionary<string, object>>();

                return val;
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                // Serializes the public properties, so the output carries Id, Subregimen and the
                // filtered Campos dictionary, which ReadJson reads back into _campos.
                JToken t = JToken.FromObject(value);
                t.WriteTo(writer);
            }
        }

        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        [BsonIgnoreIfDefault]
        public string Id { get; set; }
        public string Subregimen { get; set; }

        private Dictionary<string, object> _campos;

        public Dictionary<string, bool> Campos
        {
            get
            {
                // Builds a new dictionary on every read and skips null values; a non-boolean value
                // makes the (bool) cast throw InvalidCastException.
                var retVal = new Dictionary<string, bool>();
                foreach (var campo in _campos ?? new Dictionary<string, object>())
                {
                    if (campo.Value != null)
                    {
                        retVal.Add(campo.Key, (bool)campo.Value);
                    }
                }
                return retVal;
            }
        }

        public bool CampoSeDebeEsconder(string nombreCampo)
        {
            // A missing name returns false, and so does a name whose stored value was null, since
            // null entries never reach Campos.
            if (!Campos.TryGetValue(nombreCampo, out var value))
                value = false;

            return value;
        }

        public static void RegisterClassMap()
        {
            // Needs to run before any CamposSubregimen document is deserialized, so that this map
            // with the extra-elements field is used; the driver throws if the same class is
            // registered twice.
            BsonClassMap.RegisterClassMap<CamposSubregimen>(cm =>
            {
                cm.AutoMap();
                cm.MapExtraElementsField("_campos");
            });
        }
    }
}

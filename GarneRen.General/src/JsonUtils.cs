/*
 * Converts between objects and JSON text with Newtonsoft.Json. Serialization can switch to a
 * contract resolver and converter pair chosen by a format flag. One deserializer retries the parse
 * with each date format supplied by FechaUtils in turn.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using GarneRen.General.Entidades.Json;
using GarneRen.General.Entidades.JSON;

namespace GarneRen.General
{
    /// <summary>
    /// JSON Utils
    /// </summary>
    public static class JsonUtils
    {
        #region Métodos Públicos

        /// <summary>
        /// ConvertirJsonObjeto
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="Json"></param>
        /// <returns></returns>
        public static object ConvertirJsonObjeto<T>(string Json)
        {
            // The result is a T boxed as object, so callers must cast it back. Unlike the Type
            // overload, parse errors are not caught and reach the caller.
            return JsonConvert.DeserializeObject<T>(Json);
        }

        /// <summary>
        /// ConvertirObjetoJson
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="Object"></param>
        /// <param name="FormatoJson"></param>
        /// <param name="Formatting"></param>
        /// <returns></returns>
        public static string ConvertirObjetoJson<T>(this T Object, FormatoJsonEnum? FormatoJson = null, Formatting? Formatting = null)
        {
            JsonSerializerSettings DefinicionesJson = null;

            // Only Ejemplo and Completo build custom settings. A null flag or any other value
            // leaves the settings null, so the serializer runs with its default settings.
            if (FormatoJson != null && FormatoJson == FormatoJsonEnum.Ejemplo)
            {
                DefinicionesJson = new JsonSerializerSettings();
                DefinicionesJson.ContractResolver = new EjemploContractResolver();
                DefinicionesJson.Converters = new JsonConverter[] { new ConversorEjemploJsonConverter() };
            }
            else if (FormatoJson != null && FormatoJson == FormatoJsonEnum.Completo)
            {
                DefinicionesJson = new JsonSerializerSettings();
                DefinicionesJson.ContractResolver = new DefinicionContractResolver();
                DefinicionesJson.Converters = new JsonConverter[] { new ConversorDefinicionJsonConverter() };
            }

            // The Formatting overload is used only when a value is given. With a null Formatting,
            // the output comes from the overload without a formatting argument.
            return Formatting == null ?
                JsonConvert.SerializeObject(Object, DefinicionesJson) :
                JsonConvert.SerializeObject(Object, Formatting.Value, DefinicionesJson);
        }

        /// <summary>
        /// ConvertirJsonObjeto
        /// </summary>
        /// <param name="Json"></param>
        /// <param name="Tipo"></param>
        /// <returns></returns>
        public static object ConvertirJsonObjeto(string Json, Type Tipo)
        {
            // Tries each date format from FechaUtils in list order and returns the first result
            // that parses without throwing.
            List<string> Formatos = FechaUtils.ObtenerFormatosFecha();
            foreach (string Formato in Formatos)
            {
                try
                {
                    return JsonConvert.DeserializeObject(Json, Tipo, new IsoDateTimeConverter() { DateTimeFormat = Formato });
                }
                catch (Exception)
                {
                }
            }

            // Reached when every attempt threw or the format list was empty. Because any exception
            // is swallowed, malformed JSON also ends here with null instead of an error.
            return null;
        }

        #endregion
    }
}

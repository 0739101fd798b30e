/*
 * Models a per-client, per-month statistics document holding counts by channel colour, by dispatch
 * type and per user. EstadisticasInternosPorUsuario keeps the per-user counts in a private object
 * dictionary that the MongoDB driver fills with the subdocument's extra elements. Valor converts
 * that dictionary to and from string-to-int form. RegisterClassMap must run before the driver
 * first maps this type, since the driver auto-maps the type on first use.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson.Serialization.Attributes;

namespace Privenex.ZaltanoMongo.DA.Models.Informes
{

    /* INFORMES ESTADÍTICOS */

    public class EstadisticasInforme
    {
        public int NroClientePrivenex { get; set; }
        public int Mes { get; set; }
        public int Año { get; set; }
        public DateTime FechaActualizacion { get; set; }
        public EstadisticasCanal Canal { get; set; }
        public EstadisticasTipoDespacho TipoDespacho { get; set; }
        public EstadisticasInternosPorUsuario InternosPorUsuario { get; set; }
    }

    public class EstadisticasCanal
    {
        public int Rojo { get; set; }
        public int Naranja { get; set; }
        public int Verde { get; set; }
    }

    public class EstadisticasTipoDespacho
    {
        public int Impo { get; set; }
        public int Expo { get; set; }
        public int Otros { get; set; }
        public int SIMI { get; set; }
    }

    public class EstadisticasInternosPorUsuario
    {
        [BsonExtraElements()]
        private Dictionary<string, object> _valor = null;

        /// <summary>
        /// Each get builds a new dictionary, so edits to the returned one are not stored. It is
        /// empty, never null, when _valor is null.
        /// </summary>
        public Dictionary<string, int> Valor
        {
            get
            {
                var result = new Dictionary<string, int>();
                if (_valor != null)
                {
                    // Da errores de invalid cast si algún keyvaluepair viene null, por eso se omiten.
                    foreach (var kvp in _valor)
                    {
                        // The cast is an unbox, so a stored value that is not a boxed int, such as
                        // a long, still throws. Example: {u1: 3, u2: null} yields {u1: 3}.
                        if (kvp.Value != null)
                            result.Add(kvp.Key, (int)kvp.Value);
                    }
                }
                return result;
            }
            set
            {
                if (value == null)
                {
                    _valor = null;
                }
                else
                {
                    // Values are copied into a fresh object dictionary, so later changes to the
                    // caller's dictionary do not reach _valor. An empty input gives an empty,
                    // non-null _valor.
                    var val = new Dictionary<string, object>();
                    foreach (var kvp in value)
                    {
                        val[kvp.Key] = kvp.Value;
                    }
                    _valor = val;
                }
            }
        }

        public static void RegisterClassMap()
        {
            MongoDB.Bson.Serialization.BsonClassMap.RegisterClassMap<EstadisticasInternosPorUsuario>(cm =>
            {
                cm.MapExtraElementsField("_valor");
            });
        }
    }
}

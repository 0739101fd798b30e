/*
 * Keeps a process-wide in-memory list of web responses keyed by request. A stored response is
 * served while it is younger than a time limit; otherwise the supplied fetch function runs and its
 * result is stored. ObtenerValor builds the key and looks it up, DebeConsultarDatos decides
 * whether the entry is stale, and GuardarValor records refreshed results. The shared static list
 * is created lazily on the first cached call.
 */
using GarneRen.General.Entidades;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GarneRen.General
{
    public class ObjetoCache
    {
        public string Nombre { get; set; }
        public RespuestaWeb Valor { get; set; }
        public DateTime FechaObtenido { get; set; }
    }

    public static class WebCache
    {

        /// <summary>
        /// Default lifetime in seconds, used when a call passes no duration of its own.
        /// </summary>
        public const int SegundosCache = 60;

        public static List<ObjetoCache> ObjetosCache { get; set; } = null;


        /// <summary>
        /// The key is the URL plus the hash code of the post parameters, converted to base64. When
        /// Cache is false, the fetch runs every time and nothing is stored.
        /// </summary>
        public static RespuestaWeb ObtenerValor(string URL, object ParametrosPost, bool Cache, int? ConfiguracionSegundosCache, Func<RespuestaWeb> FuncionObtenerDatos)
        {
            string Nombre = "";
            Nombre = URL;
            if (ParametrosPost != null)
            {
                Nombre += ParametrosPost.GetHashCode().ToString();
            }

            Nombre = ConversionUtils.ConvertirDeStringABase64(Nombre);

            RespuestaWeb Respuesta = null;

            if (Cache)
            {
                if(ObjetosCache == null)
                {
                    ObjetosCache = new List<ObjetoCache>();
                }

                ObjetoCache Objeto = ObjetosCache.Where(O => O.Nombre == Nombre).FirstOrDefault();

                if (DebeConsultarDatos(Objeto, ConfiguracionSegundosCache))
                {
                    Respuesta = FuncionObtenerDatos();
                    GuardarValor(Objeto, Nombre, Respuesta);
                }
                else
                {
                    Respuesta = Objeto.Valor;
                }
            }
            else
            {
                Respuesta = FuncionObtenerDatos();
            }

            return Respuesta;
        }

        public static bool DebeConsultarDatos(ObjetoCache Objeto, int? ConfiguracionSegundosCache)
        {
            if (Objeto == null)
            {
                return true;
            }

            // Elapsed seconds are truncated, and an entry counts as stale only when strictly older
            // than the limit. With the default 60, an entry 60.9 seconds old is still served,
            // while one 61 seconds old is refetched.
            int SegundosDesdeObtencion = (int)(DateTime.Now - Objeto.FechaObtenido).TotalSeconds;

            int DuracionCache = ConfiguracionSegundosCache.HasValue ? ConfiguracionSegundosCache.Value : SegundosCache;

            return SegundosDesdeObtencion > DuracionCache;

        }

        /// <summary>
        /// A new entry is appended. For an existing entry, the list is searched by key again and
        /// that entry's value and timestamp are overwritten, so a refresh reuses the entry rather
        /// than adding another; a null response is stored like any other.
        /// </summary>
        public static void GuardarValor(ObjetoCache Objeto, string Nombre, RespuestaWeb Valor)
        {
            if (Objeto == null)
            {
                Objeto = new ObjetoCache()
                {
                    Nombre = Nombre,
                    Valor = Valor,
                    FechaObtenido = DateTime.Now
                };

                ObjetosCache.Add(Objeto);


            }
            else
            {
                var Encontrado = ObjetosCache.Where(O => O.Nombre == Nombre).FirstOrDefault();

                Encontrado.Valor = Valor;
                Encontrado.FechaObtenido = DateTime.Now;

            }

        }



    }
}

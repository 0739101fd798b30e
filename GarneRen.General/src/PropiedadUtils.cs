using System;
using System.Collections.Generic;
using System.Reflection;

namespace GarneRen.General
{
    public static class PropiedadUtils
    {
        /// <summary>
        /// Indica si la propiedad es de tipo basica
        /// </summary>
        /// <param name="Propiedad"></param>
        /// <returns></returns>
        public static bool EsPropiedadBasica(Type Propiedad)
        {
            return Propiedad == typeof(int) || Propiedad == typeof(int?)
                || Propiedad == typeof(string)
                || Propiedad == typeof(DateTime) || Propiedad == typeof(DateTime?)
                || Propiedad == typeof(bool) || Propiedad == typeof(bool?)
                || Propiedad == typeof(double) || Propiedad == typeof(double?)
                || Propiedad == typeof(float) || Propiedad == typeof(float?)
                || Propiedad == typeof(byte[])
                || Propiedad == typeof(decimal) || Propiedad == typeof(decimal?);
        }

        /// <summary>
        /// Indica si la propiedad es de tipo basica
        /// </summary>
        /// <param name="Propiedad"></param>
        /// <returns></returns>
        public static bool EsPropiedadBasica(this PropertyInfo Propiedad)
        {
            // Propiedad must not be null, because PropertyType is read directly.
            return EsPropiedadBasica(Propiedad.PropertyType);
        }

        /// <summary>
        /// Indica si la propiedad es de tipo basica para usar en busqueda general por tabla
        /// </summary>
        /// <param name="Propiedad"></param>
        /// <returns></returns>
        public static bool EsPropiedadBasicaBusquedaGeneralSQL(PropertyInfo Propiedad)
        {
            // Only string properties take part in the general table search. Every other type,
            // nullable ones included, is left out.
            if (Propiedad.PropertyType == typeof(string))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Indica si la propiedad es de tipo lista
        /// </summary>
        /// <param name="Propiedad"></param>
        /// <returns></returns>
        public static bool EsPropiedadLista(this PropertyInfo Propiedad)
        {
            // True only for List<T> itself. Arrays, IList<T> and classes derived from List<T>
            // return false.
            return Propiedad.PropertyType.IsGenericType && Propiedad.PropertyType.GetGenericTypeDefinition() == typeof(List<>);
        }

        /// <summary>
        /// Obtiene nombre descriptivo del tipo indicado
        /// </summary>
        /// <param name="Tipo"></param>
        /// <returns></returns>
        public static string ObtenerNombreDescriptivo(Type Tipo)
        {
            // double and float both map to "Decimal". Types with no branch fall back to Type.Name.
            // decimal gives "Decimal" that way, but decimal? gives "Nullable`1".
            if(Tipo == typeof(string))
            {
                return "Cadena";
            }
            else if (Tipo == typeof(int) || Tipo == typeof(int?))
            {
                return "Entero";
            }
            else if (Tipo == typeof(DateTime) || Tipo == typeof(DateTime?))
            {
                return "Fecha";
            }
            else if (Tipo == typeof(bool) || Tipo == typeof(bool?))
            {
                return "Booleano";
            }
            else if (Tipo == typeof(double) || Tipo == typeof(double?))
            {
                return "Decimal";
            }
            else if (Tipo == typeof(float) || Tipo == typeof(float?))
            {
                return "Decimal";
            }
            else if (Tipo == typeof(byte[]) || Tipo == typeof(byte[]))
            {
                return "Array de bytes";
            }
            else
            {
                return Tipo.Name;
            }
        }

        /// <summary>
        /// Obtiene el valor por defecto para el tipo indicado
        /// </summary>
        /// <param name="Valor"></param>
        /// <param name="Tipo"></param>
        /// <returns></returns>
        public static object ObtenerValorDefecto(this object Valor, Type Tipo)
        {
            // These are sample values, not the language defaults. DateTime.Now changes on every
            // call. Types with no branch, including decimal and byte[], return Valor unchanged.
            if (Tipo == typeof(string))
            {
                return "Cadena de ejemplo";
            }
            else if (Tipo == typeof(int) || Tipo == typeof(int?))
            {
                return 8;
            }
            else if (Tipo == typeof(DateTime) || Tipo == typeof(DateTime?))
            {
                return DateTime.Now;
            }
            else if (Tipo == typeof(bool) || Tipo == typeof(bool?))
            {
                return true;
            }
            else if (Tipo == typeof(double) || Tipo == typeof(double?))
            {
                return 67.8;
            }
            else if (Tipo == typeof(float) || Tipo == typeof(float?))
            {
                return 45.3;
            }
            else
            {
                return Valor;
            }
        }
    }
}

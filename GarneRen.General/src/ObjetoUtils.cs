/*
 * Reflection helpers that read, write, describe and compare public properties by name.
 * ObtenerPropiedades and ObtenerInformacionPropiedades turn each property into an
 * InformacionPropiedad with its attributes, display name and type. ObtenerPropiedades also puts
 * properties marked with WebUtilsListaAtributo first, ordered by Orden. AsignarValorPropiedad and
 * the ObtenerValor methods are the single points through which values move, and
 * ActualizarPropiedadesObjeto, SonIguales, ObtenerObjetoDeDynamic and the logging helpers are
 * built on them. Almost every method catches its own exceptions and answers with an empty string,
 * null, zero or false instead of throwing.
 */
namespace GarneRen.General
{
    #region Referencias

    using GarneRen.General.Entidades.Atributos.WebUtils;
    using GarneRen.General.Entidades.Objeto;
    using GarneRen.General.Entidades.WebService.Enums;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Text;

    #endregion Referencias

    /// <summary>
    /// Métodos útiles para los objetos
    /// </summary>
    public static class ObjetoUtils
    {
        #region Métodos públicos

        /// <summary>
        /// Este método permite actualizar las propiedades
        /// de un objeto a partir de otro
        /// </summary>
        /// <param name="ObjetoModificar">El objeto a actualizar</param>
        /// <param name="ObjetoValores">El objeto con los valores nuevos</param>
        /// <param name="PropiedadesModificar">Las propiedades a modificar</param>
        public static object ActualizarPropiedadesObjeto(object ObjetoModificar, object ObjetoValores, List<string> PropiedadesModificar)
        {
            // Para cada una de las propiedades a modificar
            foreach (string propiedad in PropiedadesModificar)
            {
                // Actualizo el valor
                AsignarValorPropiedad(propiedad, ObtenerValorObjetoPropiedad(propiedad, ObjetoValores), ObjetoModificar);
            }

            // Retorno el objeto modificado
            return ObjetoModificar;
        }

        /// <summary>
        /// Este método sirve para tomar el nombre del tipo de un objeto
        /// </summary>
        /// <param name="Objeto">El objeto a tomarle el nombre</param>
        /// <returns>El nombre del objeto</returns>
        public static string ObtenerNombre(object Objeto)
        {
            // Inicializo el tipo
            Type tipo = Objeto.GetType();

            // Devuelvo el nombre del tipo
            return tipo.Name;
        }

        /// <summary>
        /// Método útil para obtener la descripción de un Enum
        /// </summary>
        /// <param name="Enum">El ennumerador</param>
        /// <returns>Si no tiene definida una descripción, retorna el SET normal, sino retorna la descripción del Enum</returns>
        public static string ObtenerValorAtributoDescription(Enum Enum)
        {
            // El valor por defecto
            var result = Enum.ToString();

            // Tomo el campo de la enumeración
            var field = Enum.GetType().GetField(Enum.ToString());

            // Si el campo no es nulo
            if (field != null)
            {
                // Tomo la información de la descripción
                DescriptionAttribute attribute
                       = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));

                // Si el atributo no es nulo
                if (attribute != null)
                {
                    // Retorno la descripción
                    return attribute.Description;
                }
            }

            // Retorno el valor por defecto
            return result;
        }

        /// <summary>
        /// Este método sirve para tomar la clave primaria de un
        /// objeto que usa el correspondiente WebservicePagina
        /// </summary>
        /// <param name="Objeto">El objeto a tomar la clave</param>
        /// <returns>El valor de la clave</returns>
        public static int ObtenerID(object Objeto)
        {
            // Trato de obtener el valor de la clave
            try
            {
                // Obtengo las propiedades del objeto
                List<InformacionPropiedad> infoPropiedades = ObtenerPropiedades(Objeto);

                // Para cada una de estas propiedades
                foreach (InformacionPropiedad infoPropiedad in infoPropiedades)
                {
                    // Si la propiedad es la clave primaria
                    if (infoPropiedad.Nombre.Trim().ToUpper() == "ID")
                    {
                        // Devuelvo el valor
                        return (int)ObtenerValorObjetoPropiedad(infoPropiedad.Nombre, Objeto);
                    }
                }

                // Devuelvo un cero si no encontré nada
                return 0;
            }
            catch (Exception ex)
            {
                // Guardo el log
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());

                // Retorno un valor cero
                return 0;
            }
        }

        /// <summary>
        /// Este método sirve para obtener la información d elas
        /// propiedades de un objeto
        /// </summary>
        /// <typeparam name="T">El tipo de objeto</typeparam>
        /// <returns>Las propiedades del objeto</returns>
        public static List<InformacionPropiedad> ObtenerInformacionPropiedades<T>()
        {
            // Tomo las propiedades del objeto
            PropertyInfo[] properties = typeof(T).GetProperties();

            // Inicializo las propiedades del objeto
            List<InformacionPropiedad> informacionPropiedades = new List<InformacionPropiedad>();

            // Para cada una de estas propiedades
            foreach (var property in properties)
            {
                // Inicializo la información de la propiedad
                InformacionPropiedad informacionPropiedad = new InformacionPropiedad();

                // Tomo los atributos de la propiedad
                object[] attrs = property.GetCustomAttributes(true);
                // GetCustomAttributes(true) also collects inherited attributes, and all of them
                // are kept in Atributos for later lookups such as ObtenerAtributo. If several
                // DisplayNameAttribute entries exist, the loop below keeps the last one.
                foreach (object attr in attrs)
                {
                    // Agrego el atributo a la lista de atributos
                    informacionPropiedad.Atributos.Add(attr);
                }

                // El nombre del campo lo coloco en el nombre
                informacionPropiedad.Nombre = property.Name;

                // Si existen atributos
                if (attrs.Length != 0)
                {
                    // Recorro todos los atributos
                    foreach (object attr in attrs)
                    {
                        // Si el atributo es el del nombre a mostrar
                        if (attr is DisplayNameAttribute)
                        {
                            // Guardo el nombre a mostrar
                            informacionPropiedad.DisplayName = ((DisplayNameAttribute)attr).DisplayName;
                        }
                    }
                }

                // Guardo el tipo de propiedad
                informacionPropiedad.Tipo = property.PropertyType;

                // Agrego la propiedad
                informacionPropiedades.Add(informacionPropiedad);
            }

            // Devuelvo la información de las propiedades
            return informacionPropiedades;
        }

        /// <summary>
        /// Este método sirve para asignarle un valor a
        /// una de las propiedades del objeto
        /// </summary>
        /// <param name="NombrePropiedad">El nombre de la propiedad a modificar</param>
        /// <param name="Valor">El valor nuevo a asignar</param>
        /// <param name="Objeto">El objeto que contiene la propiedad</param>
        public static void AsignarValorPropiedad(string NombrePropiedad, object Valor, object Objeto)
        {
            // Trato de asignar el valor de la propiedad
            try
            {
                // Si la propiedad existe
                if (Objeto.GetType().GetProperty(NombrePropiedad) != null)
                {
                    // Si el tipo de dato de la propiedad es un BOOL
                    if (Objeto.GetType().GetProperty(NombrePropiedad).PropertyType == typeof(bool))
                    {
                        // Si el valor es cero
                        if (Valor.ToString() == "0" || Valor.ToString().ToUpper() == "FALSE")
                        {
                            // Los asigno como false
                            Objeto.GetType().GetProperty(NombrePropiedad).SetValue(Objeto, false, null);
                        }
                        else
                        {
                            // Los asigno como true
                            Objeto.GetType().GetProperty(NombrePropiedad).SetValue(Objeto, true, null);
                        }
                    }
                    else
                    {
                        // Sino
                        // Asigno el valor normalmente con el método
                        Objeto.GetType().GetProperty(NombrePropiedad).SetValue(Objeto, Valor, null);
                    }
                }
            }
            catch (Exception)
            {
                // Si las condiciones no están, no hago nada
            }
        }

        /// <summary>
        /// Este método sirve para obtener el valor de ua propiedad de
        /// un objeto
        /// </summary>
        /// <param name="NombrePropiedad">El nombre de la propiedad a tomar</param>
        /// <param name="Objeto">El objeto que contiene la propiedad</param>
        /// <returns>El valor de la propiedad dentro del objeto</returns>
        public static string ObtenerValorPropiedad(string NombrePropiedad, object Objeto)
        {

            // Trato de obtener el valor de la propiedad
            try
            {
                // GetProperty matches public properties by exact, case-sensitive name, and a
                // missing name gives an empty string. The byte[] branch must stay ahead of the
                // IList branch: an array implements IList, so bytes would otherwise be joined as
                // numbers instead of being decoded as UTF-8 text.
                PropertyInfo propiedad = Objeto.GetType().GetProperty(NombrePropiedad);
                // Si la propiedad existe
                if (propiedad != null)
                {

                    // Si dentro de la propiedad, el tipo es un byte
                    if (Objeto.GetType().GetProperty(NombrePropiedad).PropertyType == typeof(byte[]))
                    {
                        // Tomo el valor
                        object valor = Objeto.GetType().GetProperty(NombrePropiedad).GetValue(Objeto, null);

                        // Si el valor no es nulo
                        if (valor != null)
                        {
                            // Retorno el valor como texto UTF8
                            return Encoding.UTF8.GetString((byte[])valor);
                        }
                        else
                        {
                            // Retorno un vacío
                            return "";
                        }
                    }

                    // Si la propiedad es una lista
                    else if (propiedad.GetValue(Objeto, null) is IList)
                    {
                        // Inicializo el resultado
                        string resultado = "";

                        // La roto en una lista
                        IList lista = (IList)Objeto.GetType().GetProperty(NombrePropiedad).GetValue(Objeto, null);

                        // Para cada elemento de la lista
                        foreach (var l in lista)
                        {
                            // Agrego al Resultado el valor de la propiedad
                            // Formateado con una coma
                            if (resultado != "")
                            {
                                // The separator is written only before the second and later
                                // elements, so a list of 1, 2 and 3 gives "1, 2, 3" and an empty
                                // list gives "".
                                resultado += ", ";
                            }
                            // A null element makes ToString throw, and the outer catch then turns
                            // the whole result into an empty string rather than a partial list.
                            resultado += l.ToString();
                        }

                        // Retorno el resultado de las propiedades
                        return resultado;
                    }
                    else if (Objeto.GetType().GetProperty(NombrePropiedad).GetValue(Objeto, null) is DateTime || Objeto.GetType().GetProperty(NombrePropiedad).GetValue(Objeto, null) is DateTime?)
                    {
                        // Obtengo el valor del objeto
                        var valor = Objeto.GetType().GetProperty(NombrePropiedad).GetValue(Objeto, null);

                        // Si el valor no es nulo
                        if (valor != null)
                        {
                            // Lo retorno formateado con el formato general (G) de es-ES
                            return ((DateTime)valor).ToString("G", new CultureInfo("es-ES"));
                        }
                        else
                        {
                            // Retorno un vacío
                            return "";
                        }
                    }
                    // Si no cumple ninguna de estas condiciones
                    else
                    {
                        // Obtengo el valor de la propiedad
                        var valor = Objeto.GetType().GetProperty(NombrePropiedad).GetValue(Objeto, null);
                        // Null values end up here, including a DateTime? that has no value,
                        // because a boxed null fails the DateTime type tests above; they all
                        // become "".
                        if (valor != null)
                        {
                            // Retorno la propiedad
                            return valor.ToString();
                        }
                        else
                        {
                            // Retorno un vacío
                            return "";
                        }
                    }
                }
                else
                {
                    // Sino, un vacío
                    return "";
                }
            }
            catch (Exception)
            {
                // De lo contrario, un vacío
                return "";
            }
        }

        /// <summary>
        /// Este método se utiliza para obtener un objeto de una propiedad
        /// sacada con la Reflection
        /// </summary>
        /// <param name="NombrePropiedad">El nombre de la propiedad a tomar</param>
        /// <param name="Objeto">El objeto que contiene la propiedad</param>
        /// <returns>El valor de la propiedad dentro del objeto</returns>
        public static object ObtenerValorObjetoPropiedad(string NombrePropiedad, object Objeto)
        {
            // Trato de obtener el valor de la propiedad
            try
            {
                // A null object or an unknown property name throws NullReferenceException, which
                // is caught and returned as null. Callers therefore cannot tell a missing property
                // from a property whose value is null.
                return Objeto.GetType().GetProperty(NombrePropiedad).GetValue(Objeto, null);
            }
            catch (Exception)
            {
                // De lo contrario, null
                return null;
            }
        }

        /// <summary>
        /// Este método sirve para tomar los atributos de un objeto
        /// </summary>
        /// <typeparam name="T">El tipo de objeto a tomar los atributos</typeparam>
        /// <returns>Los atributos del objeto</returns>
        public static object[] ObtenerAtributos<T>()
        {
            // Tomo los atributos
            object[] atributos = typeof(T).GetCustomAttributes(false);

            // Devuelvo los atributos
            return atributos;
        }

        /// <summary>
        /// Este método pretende desamblar un objeto, obteniendo
        /// la información de cada una de sus propiedades
        /// para ser utilizado con la Reflection
        /// </summary>
        /// <param name="Objeto">El objeto a desensamblar</param>
        /// <returns>Las propedades del objeto</returns>
        public static List<InformacionPropiedad> ObtenerPropiedades(object Objeto)
        {
            // Si el objeto no es nulo
            if (Objeto != null)
            {
                // Inicializo el tipo del objeto
                Type tipoObjeto = Objeto.GetType();

                // Obtengo la lista de propiedades del objeto
                var propiedades = new List<PropertyInfo>(tipoObjeto.GetProperties());

                // Inicializo las propiedades del objeto
                List<InformacionPropiedad> informacionPropiedades = new List<InformacionPropiedad>();

                // Para cada una de estas propiedades
                foreach (var propiedad in propiedades)
                {
                    // Capturo en caso de una excepción
                    try
                    {
                        // Obtengo el valor de la propiedad
                        object valor = propiedad.GetValue(Objeto, null);

                        // Inicializo la información de la propiedad
                        InformacionPropiedad informacionPropiedad = new InformacionPropiedad();

                        // Coloco la propiedad original dentro de la propiedad
                        informacionPropiedad.PropertyInfo = propiedad;

                        // Guardo el metadata token de la propiedad
                        informacionPropiedad.MetaDataToken = propiedad.MetadataToken;

                        // Tomo los atributos de la propiedad
                        object[] atributos = propiedad.GetCustomAttributes(true);

                        // Para cada uno de estos atributos
                        foreach (object atributo in atributos)
                        {
                            // Guardo el atributo dentro de la información
                            informacionPropiedad.Atributos.Add(atributo);
                        }

                        // El nombre del campo lo coloco en el nombre
                        informacionPropiedad.Nombre = propiedad.Name;

                        // Si existen atributos
                        if (atributos.Length != 0)
                        {
                            // Recorro todos los atributos
                            foreach (object atributo in atributos)
                            {
                                // Si el atributo es el del nombre a mostrar
                                if (atributo is DisplayNameAttribute)
                                {
                                    // Guardo el nombre a mostrar
                                    informacionPropiedad.DisplayName = ((DisplayNameAttribute)atributo).DisplayName;
                                }
                            }
                        }

                        // Guardo el tipo de propiedad
                        informacionPropiedad.Tipo = propiedad.PropertyType;

                        // Agrego la propiedad
                        informacionPropiedades.Add(informacionPropiedad);
                    }
                    catch (Exception)
                    {
                        // No hago nada
                    }
                }

                // Separo las propiedades con atributo de lista de las que no lo tienen
                List<InformacionPropiedad> informacionPropiedadesModificado = new List<InformacionPropiedad>();
                // At this point the list holds only properties whose getter ran without throwing.
                // Indexers are left out, because GetValue without index arguments throws for them,
                // and so are getters that fail on this instance.
                List<InformacionPropiedad> propiedadesConOrden = informacionPropiedades.Where(I =>
                           I.Atributos.Any(A => A is WebUtilsListaAtributo)
                    ).ToList<InformacionPropiedad>();
                // Properties without the list attribute keep the order in which GetProperties
                // returned them.
                List<InformacionPropiedad> propiedadesSinOrden = informacionPropiedades.Where(I =>
                          !I.Atributos.Any(A => A is WebUtilsListaAtributo)
                    ).ToList<InformacionPropiedad>();

                // Ordeno las propiedades con orden
                foreach (InformacionPropiedad propiedad in propiedadesConOrden.OrderBy(P => ((WebUtilsListaAtributo)P.Atributos.Where(A => A is WebUtilsListaAtributo).First()).Orden).ToList<InformacionPropiedad>())
                {
                    // OrderBy is stable, so properties with equal Orden keep their relative order.
                    // For example, Orden values 3, 1 and 1 yield the two 1s in their original
                    // order, followed by the 3.
                    informacionPropiedadesModificado.Add(propiedad);
                }
                // Properties without the attribute always come after every ordered one.
                informacionPropiedadesModificado.AddRange(propiedadesSinOrden);

                // Actualizo el resultado
                informacionPropiedades = informacionPropiedadesModificado;

                // Devuelvo la información de las propiedades
                return informacionPropiedades;
            }
            else
            {
                // Devuelvo las propiedades vacías
                return new List<InformacionPropiedad>();
            }
        }

        /// <summary>
        /// Este método sirve para obtener específicamente un atributo
        /// del objeto.
        /// </summary>
        /// <typeparam name="T">El tipo del atributo a obtener</typeparam>
        /// <param name="Propiedad">La información del atributo</param>
        /// <returns>El atributo en sí</returns>
        public static object ObtenerAtributo<T>(InformacionPropiedad Propiedad)
        {
            // Para cada uno de los atributos
            foreach (object atributo in Propiedad.Atributos)
            {
                // Si el atributo es del tipo de atributo
                if (atributo is T)
                {
                    // Retorno el atributo
                    return atributo;
                }
            }

            // Si no encontré nada, retorno nulo
            return null;
        }

        /// <summary>
        /// Unlike ObtenerAtributo, which returns the first match, this returns the last
        /// WebUtilsListaAtributo found, or null when the property has none.
        /// </summary>
        public static WebUtilsListaAtributo ObtenerListaAtributo(InformacionPropiedad Propiedad)
        {
            // Inicializo el resultado
            WebUtilsListaAtributo resultado = null;

            // Para cada uno de los atributos
            foreach (object atributo in Propiedad.Atributos)
            {
                // Si el atributo es del tipo de atributo
                if (atributo is WebUtilsListaAtributo)
                {
                    // Guardo el atributo
                    resultado = (WebUtilsListaAtributo)atributo;
                }
            }

            // Retorno el resultado
            return resultado;
        }

        /// <summary>
        /// Este método está destinado a invocar un método dentro de un objeto
        /// utilizando la reflection
        /// </summary>
        /// <param name="Objeto">El objeto que contiene el método</param>
        /// <param name="NombreMetodo">El nombre del método a invocar</param>
        public static void EjecutarMetodo(object Objeto, string NombreMetodo)
        {
            // Inicializo un tipo
            Type tipo = Objeto.GetType();

            // Tomo la información del método
            MethodInfo metodoInfo = tipo.GetMethod(NombreMetodo);

            // Si el método existe
            if (metodoInfo != null)
            {
                // Lo ejecuto
                metodoInfo.Invoke(Objeto, null);
            }
        }

        /// <summary>
        /// Método para comparar si dos objetos son iguales
        /// </summary>
        /// <param name="Objeto1">El objeto a comparar</param>
        /// <param name="Objeto2">El objeto a compara con el anterior</param>
        /// <returns>Si son iguales retorna TRUE, sino FALSE</returns>
        public static bool SonIguales(object Objeto1, object Objeto2)
        {
            // Only the properties of Objeto1 are checked, so extra properties on Objeto2 are
            // ignored and SonIguales(a, b) can differ from SonIguales(b, a). Values are compared
            // with object.Equals: nested objects and lists that do not override Equals match only
            // when they are the same reference.
            try
            {
                // Obtengo toda la lista de propiedades del objeto
                List<InformacionPropiedad> informacionPropiedades = ObtenerPropiedades(Objeto1);
                // Sin propiedades que comparar (por ejemplo, el primer objeto es nulo), solo son iguales si son el mismo objeto
                if (informacionPropiedades.Count == 0)
                {
                    // For example, two nulls give true, and two instances with no readable public
                    // properties are compared by their own Equals override.
                    return Equals(Objeto1, Objeto2);
                }
                // Para cada propiedad
                foreach (InformacionPropiedad propiedad in informacionPropiedades)
                {
                    // Obtengo los valores
                    object valor1 = ObtenerValorObjetoPropiedad(propiedad.Nombre, Objeto1);
                    // A property that Objeto2 lacks reads as null, so the objects stay equal only
                    // when the same property on Objeto1 is also null.
                    object valor2 = ObtenerValorObjetoPropiedad(propiedad.Nombre, Objeto2);

                    // Si no son iguales
                    if (!Equals(valor1, valor2))
                    {
                        // Propiedades no son iguales
                        return false;
                    }
                }
                // Propiedades iguales
                return true;
            }
            catch (Exception)
            {
                // Si hubo un problema, retorno un false
                return false;
            }
        }

        /// <summary>
        /// Método que devuelve un objeto al haber recivido los datos del mismo resultado
        /// en un método tipo "dynamic".
        /// </summary>
        /// <param name="Dinamico">El objeto recivido "dynamic" </param>
        /// <param name="Tipo">El tipo del objeto con el cual tiene relación.</param>
        /// <returns>Object</returns>
        public static object ObtenerObjetoDeDynamic(dynamic Dinamico, Type Tipo)
        {
            // Instancio un objeto del tipo deonde el método se instancio (Paciente)
            object objeto = Activator.CreateInstance(Tipo);

            // Creo un diccionario con el objeto dynamic
            var diccionario = Dinamico as IDictionary<string, object>;
            // Recorro el diccionario
            foreach (var key in diccionario.Keys)
            {
                // Aplico el valor de la clave sobre la propiedad del objeto que nos interese.
                AsignarValorPropiedad(key, diccionario[key], objeto);
            }

            // Retorno el valor
            return objeto;
        }

        /// <summary>
        /// Este método loguea toda la información del objeto
        /// </summary>
        /// <param name="Objeto">El objeto a loguear</param>
        public static void LoguearInformacionObjeto(object Objeto)
        {
            // Loguear el resultado
            LogsUtils.Loguear("Objeto: " + Objeto.ToString(), TipoLogEnum.Debug, null);

            // Obtengo las propiedades del objeto
            List<InformacionPropiedad> informacionPropiedades = ObtenerPropiedades(Objeto);

            // Para cada una de estas propiedades
            foreach (InformacionPropiedad infoPropiedad in informacionPropiedades)
            {
                // Logueo la información de la propiedad
                LogsUtils.Loguear(infoPropiedad.Nombre + ": " + ObtenerValorPropiedad(infoPropiedad.Nombre, Objeto), TipoLogEnum.Debug, null);

                // Si la propiedad no es básica
                if (!PropiedadUtils.EsPropiedadBasica(infoPropiedad.PropertyInfo))
                {
                    // Recursiva
                    LoguearInformacionObjeto(ObtenerValorPropiedad(infoPropiedad.Nombre, Objeto));
                }
            }
        }

        /// <summary>
        /// Este método retorna toda la información del objeto en String
        /// </summary>
        /// <param name="Objeto">El objeto a retornarse en formato String</param>
        public static string ObtenerInformacionObjeto(object Objeto)
        {
            // Guardo en el resultado, el resultado de ToString del objeto
            string resultado = Objeto.ToString() + Environment.NewLine;

            // Obtengo las propiedades del objeto
            List<InformacionPropiedad> informacionPropiedades = ObtenerPropiedades(Objeto);

            // Para cada una de estas propiedades
            foreach (InformacionPropiedad infoPropiedad in informacionPropiedades)
            {
                // Agrego la información de la propiedad
                resultado += infoPropiedad.Nombre + ": " + ObtenerValorPropiedad(infoPropiedad.Nombre, Objeto) + Environment.NewLine;

                // Si la propiedad no es básica
                if (!PropiedadUtils.EsPropiedadBasica(infoPropiedad.PropertyInfo))
                {
                    // Recursiva
                    ObtenerInformacionObjeto(ObtenerValorPropiedad(infoPropiedad.Nombre, Objeto));
                }
            }

            // Retorno el resultado
            return resultado;
        }

        #endregion Métodos públicos
    }
}

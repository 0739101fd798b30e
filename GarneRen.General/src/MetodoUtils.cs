/*
 * Reflection helpers that run methods by name and build JSON samples of a method's input or
 * output. The string overload of EjecutarMetodo joins namespace, class and assembly into an
 * assembly-qualified name, invokes a public static parameterless method on it and casts the result
 * to string. The object overload runs a public instance method only when one with that name
 * exists, and silently skips it otherwise. The two JSON builders create an instance of the first
 * parameter type or of the return type, let that instance fill itself through CargarValoresEjemplo
 * or InicializarDefinicion according to the format, and pass it to JsonUtils.ConvertirObjetoJson.
 * ObtenerMetodoDeTipo supplies the MethodInfo those builders take.
 */
namespace GarneRen.General
{
    #region Referencias

    using GarneRen.General.Entidades.JSON;
    using System;
    using System.Linq;
    using System.Reflection;

    #endregion Referencias

    /// <summary>
    /// Métodos útiles para los métodos
    /// </summary>
    public static class MetodoUtils
    {
        #region Métodos públicos

        /// <summary>
        /// Este método sirve para ejecutar
        /// otro método por medio de la Reflection
        /// </summary>
        /// <param name="Proyecto">El proyecto donde está el método</param>
        /// <param name="Namespace">El Namespace donde está la clase</param>
        /// <param name="Clase">La clase donde está el método</param>
        /// <param name="Metodo">El método a ejecutar</param>
        /// <returns>El resultado del método</returns>
        public static string EjecutarMetodo(string Proyecto, string Namespace, string Clase, string Metodo)
        {
            // Incializo un tipo
            Type the_type = Type.GetType(Namespace + "." + Clase + "," + Proyecto);

            // Ejecuto el método
            var result = (string)the_type.InvokeMember(
                    Metodo,
                    BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod,
                    null,
                    null,
                    null);

            // Retorno el resultado
            return result;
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
        /// Only the first parameter is described, so a method with several parameters yields JSON
        /// for parameters[0] alone, and a method with none yields an empty string.
        /// Activator.CreateInstance needs a public parameterless constructor on the parameter type,
        /// otherwise it throws and the exception reaches the caller because nothing here catches
        /// it. Formatting is passed through unchanged, so null leaves the choice to JsonUtils.
        /// </summary>
        public static string ObtenerObjetoParametroJson(MethodInfo Metodo, FormatoJsonEnum FormatoJson = FormatoJsonEnum.Ejemplo, Newtonsoft.Json.Formatting? Formatting = null)
        {
            // Inicializo una variable para el resultado JSON
            string resultado = "";

            // Tomo todos los parámetros del método
            ParameterInfo[] parameters = Metodo.GetParameters();

            // Si hay parámetros
            if (parameters.Length != 0)
            {
                // Tomo la información del primer parámetro
                ParameterInfo paramInfo = parameters[0];

                // Creo una instancia de objeto
                object objParam = Activator.CreateInstance(paramInfo.ParameterType);

                // Si el formato JSON es el de ejemplo
                if (FormatoJson == FormatoJsonEnum.Ejemplo)
                {
                    // The instance fills itself with sample values only if its type declares a
                    // public parameterless CargarValoresEjemplo; without one the object is
                    // serialized with its constructor defaults. A method of that name that takes
                    // arguments makes Invoke throw.
                    EjecutarMetodo(objParam, "CargarValoresEjemplo");
                }
                else if (FormatoJson == FormatoJsonEnum.Definicion)
                {
                    // Any FormatoJson other than Ejemplo or Definicion skips both initializers and
                    // serializes the freshly constructed object as it is.
                    EjecutarMetodo(objParam, "InicializarDefinicion");
                }

                // Tomo el objeto en formato JSON
                resultado = JsonUtils.ConvertirObjetoJson(objParam, FormatoJson, Formatting);
            }

            // Retorno el resultado
            return resultado;
        }

        /// <summary>
        /// Mirrors ObtenerObjetoParametroJson but uses the return type. Activator.CreateInstance
        /// returns null for a Nullable&lt;T&gt; return type, which is why the null check exists; in
        /// that case the result stays an empty string. Return types without a public parameterless
        /// constructor make CreateInstance throw to the caller.
        /// </summary>
        public static string ObtenerObjetoResultadoJson(MethodInfo Metodo, FormatoJsonEnum FormatoJson = FormatoJsonEnum.Ejemplo, Newtonsoft.Json.Formatting? Formatting = null)
        {
            // Inicializo una variable para el resultado
            string resultado = "";
            
            // Tomo el objeto del método
            object objMetodo = Activator.CreateInstance(Metodo.ReturnType);

            // Si el objeto existe
            if (objMetodo != null)
            {
                // Si el formato JSON es el de ejemplo
                if (FormatoJson == FormatoJsonEnum.Ejemplo)
                {
                    // Same rule as for parameters: the return object is filled with sample values
                    // only when it exposes a public parameterless CargarValoresEjemplo.
                    EjecutarMetodo(objMetodo, "CargarValoresEjemplo");
                }
                else if (FormatoJson == FormatoJsonEnum.Definicion)
                {
                    // The definition form relies on InicializarDefinicion in the same way, and
                    // silently skips it when the type lacks it.
                    EjecutarMetodo(objMetodo, "InicializarDefinicion");
                }

                // Tomo el objeto en formato JSON
                resultado = JsonUtils.ConvertirObjetoJson(objMetodo, FormatoJson, Formatting);
            }

            // Retorno el resultado
            return resultado;
        }

        /// <summary>
        /// GetMethods without flags looks only at public instance and static methods, and matching
        /// is case-sensitive. When the name is overloaded, the first match in reflection order
        /// wins, and that order is not guaranteed. Unlike Type.GetMethod(name), this does not throw
        /// on overloads. It returns null when no public method has the name.
        /// </summary>
        public static MethodInfo ObtenerMetodoDeTipo(Type Tipo, string NombreMetodo)
        {
            // Busco el método dentro de los métodos del tipo
            return Tipo.GetMethods().Where(M => M.Name == NombreMetodo).FirstOrDefault();
        }

        #endregion Métodos públicos
    }
}

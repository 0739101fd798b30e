using System;

namespace Privenex.LibReporteExcel4
{
    internal interface IFormateador
    {
        Type Tipo { get; }
        string Formatear(object valor);
    }

    /// <summary>
    /// Convierte a texto cada valor de tipo T de una hoja (columnas sin formato propio).
    /// </summary>
    public abstract class FormateadorTipo<T> : IFormateador
    {
        public abstract string Formatear(T valor);

        Type IFormateador.Tipo
        {
            get { return typeof(T); }
        }

        string IFormateador.Formatear(object valor)
        {
            return Formatear((T)valor);
        }
    }
}

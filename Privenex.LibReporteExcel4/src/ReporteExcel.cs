using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Privenex.LibReporteExcel4
{
    /// <summary>
    /// Una hoja del libro: las filas son los objetos de la lista y las columnas las propiedades
    /// agregadas, en el orden en que se agregan.
    /// </summary>
    public class ReporteExcel<T> : IHojaReporte
    {
        private const string FormatoFechaPorDefecto = "dd/MM/yyyy";

        private class Columna
        {
            public string Titulo;
            public PropertyInfo Propiedad;
            public string Formato;
            public Func<object, string> FuncionFormato;
        }

        private readonly IEnumerable<T> _lista;
        private readonly string _nombre;
        private readonly string _titulo;
        private readonly bool _columnasAutomaticas;
        private readonly bool _agregarTotales;
        private readonly List<Columna> _columnas = new List<Columna>();
        private readonly List<IFormateador> _formateadores = new List<IFormateador>();

        internal ReporteExcel(IEnumerable<T> lista, string nombre, string titulo, bool columnasAutomaticas, bool agregarTotales)
        {
            _lista = lista;
            _nombre = nombre;
            _titulo = titulo;
            _columnasAutomaticas = columnasAutomaticas;
            _agregarTotales = agregarTotales;
        }

        /// <summary>
        /// Sin propiedad, la propiedad es la que se llama como el titulo. formatoColumna es un
        /// formato de celda de Excel ("0.00", "dd/MM/yyyy HH:mm:ss").
        /// </summary>
        public void AgregarColumna(string titulo, string propiedad = null, string formatoColumna = null)
        {
            _columnas.Add(new Columna { Titulo = titulo, Propiedad = BuscarPropiedad(propiedad ?? titulo), Formato = formatoColumna });
        }

        public void AgregarColumnaVacia(string titulo)
        {
            _columnas.Add(new Columna { Titulo = titulo });
        }

        public void AgregarColumnaConFuncionFormato<TValor>(string titulo, Func<TValor, string> funcionFormato)
        {
            AgregarColumnaConFuncionFormato(titulo, titulo, funcionFormato);
        }

        public void AgregarColumnaConFuncionFormato<TValor>(string titulo, string propiedad, Func<TValor, string> funcionFormato)
        {
            _columnas.Add(new Columna { Titulo = titulo, Propiedad = BuscarPropiedad(propiedad), FuncionFormato = v => funcionFormato((TValor)v) });
        }

        public void AgregarFormateador<TValor>(FormateadorTipo<TValor> formateador)
        {
            _formateadores.Add(formateador);
        }

        private static PropertyInfo BuscarPropiedad(string nombre)
        {
            PropertyInfo propiedad = typeof(T).GetProperty(nombre, BindingFlags.Public | BindingFlags.Instance);
            if (propiedad == null)
            {
                throw new ArgumentException("El tipo " + typeof(T).Name + " no tiene la propiedad " + nombre, nameof(nombre));
            }
            return propiedad;
        }

        void IHojaReporte.Escribir(IWorkbook libro)
        {
            if (_columnas.Count == 0 && _columnasAutomaticas)
            {
                foreach (PropertyInfo propiedad in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
                {
                    _columnas.Add(new Columna { Titulo = propiedad.Name, Propiedad = propiedad });
                }
            }

            ISheet hoja = libro.CreateSheet(_nombre);
            IFont negrita = libro.CreateFont();
            negrita.IsBold = true;
            ICellStyle estiloNegrita = libro.CreateCellStyle();
            estiloNegrita.SetFont(negrita);
            Dictionary<string, ICellStyle> estilos = new Dictionary<string, ICellStyle>();

            int nroFila = 0;
            if (!string.IsNullOrEmpty(_titulo))
            {
                ICell celdaTitulo = hoja.CreateRow(nroFila).CreateCell(0);
                celdaTitulo.SetCellValue(_titulo);
                celdaTitulo.CellStyle = estiloNegrita;
                if (_columnas.Count > 1)
                {
                    hoja.AddMergedRegion(new CellRangeAddress(nroFila, nroFila, 0, _columnas.Count - 1));
                }
                nroFila++;
            }

            IRow filaEncabezado = hoja.CreateRow(nroFila++);
            for (int i = 0; i < _columnas.Count; i++)
            {
                ICell celda = filaEncabezado.CreateCell(i);
                celda.SetCellValue(_columnas[i].Titulo);
                celda.CellStyle = estiloNegrita;
                hoja.SetColumnWidth(i, Math.Min(255, Math.Max(12, _columnas[i].Titulo.Length + 2)) * 256);
            }

            decimal[] totales = new decimal[_columnas.Count];
            foreach (T objeto in _lista)
            {
                IRow fila = hoja.CreateRow(nroFila++);
                for (int i = 0; i < _columnas.Count; i++)
                {
                    Columna columna = _columnas[i];
                    if (columna.Propiedad == null)
                    {
                        continue;
                    }
                    object valor = columna.Propiedad.GetValue(objeto, null);
                    if (_agregarTotales && valor != null && EsDecimal(columna.Propiedad.PropertyType))
                    {
                        totales[i] += Convert.ToDecimal(valor);
                    }
                    EscribirCelda(libro, estilos, fila.CreateCell(i), columna, valor);
                }
            }

            if (_agregarTotales)
            {
                IRow filaTotales = hoja.CreateRow(nroFila);
                for (int i = 0; i < _columnas.Count; i++)
                {
                    if (_columnas[i].Propiedad != null && _columnas[i].FuncionFormato == null && EsDecimal(_columnas[i].Propiedad.PropertyType))
                    {
                        ICell celda = filaTotales.CreateCell(i);
                        celda.SetCellValue((double)totales[i]);
                        if (_columnas[i].Formato != null)
                        {
                            celda.CellStyle = Estilo(libro, estilos, _columnas[i].Formato);
                        }
                    }
                    else if (i == 0)
                    {
                        filaTotales.CreateCell(0).SetCellValue("Total");
                    }
                }
            }
        }

        private void EscribirCelda(IWorkbook libro, Dictionary<string, ICellStyle> estilos, ICell celda, Columna columna, object valor)
        {
            // Un valor nulo deja la celda vacia, sin pasar por la funcion de formato.
            if (valor == null)
            {
                return;
            }
            if (columna.FuncionFormato != null)
            {
                string texto = columna.FuncionFormato(valor);
                if (texto != null)
                {
                    celda.SetCellValue(texto);
                }
                return;
            }
            IFormateador formateador = _formateadores.FirstOrDefault(f => f.Tipo == valor.GetType());
            if (formateador != null)
            {
                celda.SetCellValue(formateador.Formatear(valor));
                return;
            }
            if (valor is DateTime)
            {
                celda.SetCellValue((DateTime)valor);
                celda.CellStyle = Estilo(libro, estilos, columna.Formato ?? FormatoFechaPorDefecto);
            }
            else if (valor is bool)
            {
                celda.SetCellValue((bool)valor);
            }
            else if (EsNumero(valor.GetType()))
            {
                celda.SetCellValue(Convert.ToDouble(valor));
                if (columna.Formato != null)
                {
                    celda.CellStyle = Estilo(libro, estilos, columna.Formato);
                }
            }
            else
            {
                celda.SetCellValue(valor.ToString());
            }
        }

        private static ICellStyle Estilo(IWorkbook libro, Dictionary<string, ICellStyle> estilos, string formato)
        {
            ICellStyle estilo;
            if (!estilos.TryGetValue(formato, out estilo))
            {
                estilo = libro.CreateCellStyle();
                estilo.DataFormat = libro.CreateDataFormat().GetFormat(formato);
                estilos.Add(formato, estilo);
            }
            return estilo;
        }

        private static bool EsDecimal(Type tipo)
        {
            tipo = Nullable.GetUnderlyingType(tipo) ?? tipo;
            return tipo == typeof(decimal) || tipo == typeof(double) || tipo == typeof(float);
        }

        private static bool EsNumero(Type tipo)
        {
            switch (Type.GetTypeCode(tipo))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return !tipo.IsEnum;
                default:
                    return false;
            }
        }
    }
}

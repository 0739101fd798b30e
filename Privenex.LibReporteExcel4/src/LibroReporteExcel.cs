using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Privenex.LibReporteExcel4
{
    /// <summary>
    /// Libro de Excel con una hoja por reporte. Cada hoja lista una coleccion de objetos, una fila
    /// por objeto y una columna por propiedad agregada.
    /// </summary>
    public class LibroReporteExcel
    {
        private readonly FormatoExcel _formato;
        private readonly List<IHojaReporte> _reportes = new List<IHojaReporte>();

        public LibroReporteExcel() : this(FormatoExcel.Xlsx)
        {
        }

        public LibroReporteExcel(FormatoExcel formato)
        {
            _formato = formato;
        }

        /// <summary>
        /// Agrega una hoja con el nombre dado. El titulo, si no esta vacio, va en la primera fila.
        /// Con AgregarColumnasAutomáticamente, una hoja sin columnas agregadas muestra todas las
        /// propiedades de T. Con agregarTotales se agrega al final una fila con la suma de las
        /// columnas decimales.
        /// </summary>
        public ReporteExcel<T> AgregarReporte<T>(IEnumerable<T> lista, string Nombre, string Titulo = null,
            bool AgregarColumnasAutomáticamente = false, bool agregarTotales = false)
        {
            ReporteExcel<T> reporte = new ReporteExcel<T>(lista, Nombre, Titulo, AgregarColumnasAutomáticamente, agregarTotales);
            _reportes.Add(reporte);
            return reporte;
        }

        public void GenerarExcel(string path)
        {
            IWorkbook libro = _formato == FormatoExcel.Xls ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            foreach (IHojaReporte reporte in _reportes)
            {
                reporte.Escribir(libro);
            }
            using (FileStream archivo = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                libro.Write(archivo);
            }
        }
    }

    internal interface IHojaReporte
    {
        void Escribir(IWorkbook libro);
    }
}

using ExcelDataReader;
using System.Data;

namespace GarneRen.General
{
    /// <summary>
    /// Lectura de un libro Excel completo a DataSet: una tabla por hoja (con el nombre de la hoja), columnas
    /// Column0..ColumnN y una fila por cada fila de la hoja (la primera fila no se toma como encabezado).
    /// </summary>
    public static class ExcelDataReaderUtils
    {
        public static DataSet AsDataSet(this IExcelDataReader Reader)
        {
            DataSet DS = new DataSet();

            do
            {
                DataTable Tabla = new DataTable(Reader.Name);

                while (Reader.Read())
                {
                    while (Tabla.Columns.Count < Reader.FieldCount)
                    {
                        Tabla.Columns.Add("Column" + Tabla.Columns.Count, typeof(object));
                    }

                    object[] Valores = new object[Tabla.Columns.Count];

                    for (int i = 0; i < Reader.FieldCount; i++)
                    {
                        Valores[i] = Reader.GetValue(i);
                    }

                    Tabla.Rows.Add(Valores);
                }

                DS.Tables.Add(Tabla);
            }
            while (Reader.NextResult());

            return DS;
        }
    }
}

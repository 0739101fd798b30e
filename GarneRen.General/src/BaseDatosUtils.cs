using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace GarneRen.General
{
    /// <summary>
    /// Ejecución de stored procedures y consultas de SQL Server devolviendo un DataSet. La cadena de conexión es
    /// estática: quien llama la asigna antes de cada ejecución.
    /// </summary>
    public static class BaseDatosUtils
    {
        public static string ConnectionString { get; set; }

        /// <summary>
        /// Ejecuta el stored procedure con los parámetros dados y devuelve todas sus tablas de resultado.
        /// SinTimeout quita el límite de tiempo del comando.
        /// </summary>
        public static DataSet EjecutarStoredProcedure(string NombreStoredProcedure, List<SqlParameter> Parametros, bool SinTimeout = false)
        {
            using (SqlConnection Conexion = new SqlConnection(ConnectionString))
            using (SqlCommand Comando = new SqlCommand(NombreStoredProcedure, Conexion))
            {
                Comando.CommandType = CommandType.StoredProcedure;
                if (SinTimeout)
                {
                    Comando.CommandTimeout = 0;
                }
                if (Parametros != null)
                {
                    Comando.Parameters.AddRange(Parametros.ToArray());
                }
                return Llenar(Comando);
            }
        }

        /// <summary>
        /// Ejecuta el texto SQL y devuelve todas sus tablas de resultado.
        /// </summary>
        public static DataSet EjecutarQuery(string Query)
        {
            using (SqlConnection Conexion = new SqlConnection(ConnectionString))
            using (SqlCommand Comando = new SqlCommand(Query, Conexion))
            {
                return Llenar(Comando);
            }
        }

        private static DataSet Llenar(SqlCommand Comando)
        {
            DataSet Datos = new DataSet();
            using (SqlDataAdapter Adaptador = new SqlDataAdapter(Comando))
            {
                Adaptador.Fill(Datos);
            }
            // Los parámetros quedan libres para que quien llama pueda volver a usar la lista.
            Comando.Parameters.Clear();
            return Datos;
        }
    }
}

/*
 * Wraps one SQL Server connection and one reusable command. The constructor opens the connection;
 * callers set CommandText and CommandType, add parameters and run an Ejecutar method; Dispose
 * releases both objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using privenex.simi.DAL.Entities;

namespace privenex.simi.DAL
{
    class SqlManager : IDisposable
    {
        bool disposed = false;

        SqlConnection conexion;
        SqlCommand comando;

        public string CommandText
        {
            get
            {
                return comando.CommandText;
            }
            set
            {
                comando.CommandText = value;
            }
        }

        public CommandType CommandType
        {
            get
            {
                return comando.CommandType;
            }
            set
            {
                comando.CommandType = value;
            }
        }

        /// <summary>
        /// Opens the connection at once; no Ejecutar method opens or reopens it, so every call runs
        /// on this single connection until Dispose.
        /// </summary>
        public SqlManager(string connectionString)
        {
            conexion = new SqlConnection(connectionString);
            comando = conexion.CreateCommand();
            conexion.Open();
        }

        public void AgregarParametro(string nombre, object objeto)
        {
            comando.Parameters.AddWithValue("@" + nombre, objeto);
        }

        public void EjecutarNonQuery()
        {
            if (disposed)
                throw new ObjectDisposedException("SqlManager");

            comando.ExecuteNonQuery();
        }

        public DataTable EjecutarQuery()
        {
            if (disposed)
                throw new ObjectDisposedException("SqlManager");

            using (SqlDataAdapter adapter = new SqlDataAdapter(comando))
            {
                DataTable resultado = new DataTable();
                adapter.Fill(resultado);
                return resultado;
            }
        }

        public List<T> EjecutarQuery<T>() where T : new()
        {
            if (disposed)
                throw new ObjectDisposedException("SqlManager");

            List<T> totalResultados = new List<T>();

            // Every public instance property of T is mapped, and the reader indexer throws
            // IndexOutOfRangeException when no column has that name, so T needs one column per
            // property.
            PropertyInfo[] propiedades = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance);

            using (SqlDataReader reader = comando.ExecuteReader())
            {
                while (reader.Read())
                {
                    T valorActual = new T();

                    foreach (PropertyInfo pi in propiedades)
                    {
                        // For ncm only, a property whose name starts with "n" reads the column
                        // named without that letter: a property nCodigo reads column Codigo.
                        if (typeof(T) == typeof(ncm) && pi.Name.StartsWith("n"))
                        {
                            if (reader[pi.Name.Substring(1)] != DBNull.Value)
                                pi.SetValue(valorActual, reader[pi.Name.Substring(1)], null);
                        }
                        else
                        {
                            // DBNull skips the setter and leaves the property's initial value;
                            // otherwise SetValue needs the column's CLR type to match the property
                            // type exactly.
                            if (reader[pi.Name] != DBNull.Value)
                                pi.SetValue(valorActual, reader[pi.Name], null);
                        }
                    }

                    totalResultados.Add(valorActual);
                }
            }

            return totalResultados;
        }

        public T EjecutarNonQueryConOutput<T>(string nombreOutput, SqlDbType tipoOutput, int tamañoOutput)
        {
            if (disposed)
                throw new ObjectDisposedException("SqlManager");

            SqlParameter parameter = new SqlParameter("@" + nombreOutput, tipoOutput);
            parameter.Direction = ParameterDirection.Output;
            parameter.Size = tamañoOutput;
            comando.Parameters.Add(parameter);
            comando.ExecuteNonQuery();

            // The cast unboxes, so T must be the exact returned type, such as int for
            // SqlDbType.Int; a NULL output returns DBNull, and the cast throws
            // InvalidCastException.
            return (T)parameter.Value;
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag makes a second call return early, and each Ejecutar method checks it
        /// so that it throws ObjectDisposedException instead of using the disposed command.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                comando.Dispose();
                conexion.Dispose();
            }

            disposed = true;
        }
    }
}

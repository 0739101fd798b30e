// Stand-in for SQL Server (stubs/SqlServer): one database kept as a SQLite file, with what SQLite cannot keep
// by itself (the T-SQL types of identity columns and view columns, the stored procedures and their parameters).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStub
{
    sealed class ColumnaInfo
    {
        public string Nombre;
        public TipoSql Tipo;
        public bool Nulable = true;
        public bool Identidad;
        public string Defecto;
    }

    sealed class TablaInfo
    {
        public string Nombre;
        public bool EsVista;
        public List<ColumnaInfo> Columnas = new List<ColumnaInfo>();

        public ColumnaInfo Buscar(string columna)
        {
            return Columnas.FirstOrDefault(c => string.Equals(c.Nombre, columna, StringComparison.OrdinalIgnoreCase));
        }
    }

    sealed class ProcedimientoInfo
    {
        public string Nombre;
        public string Texto;
        public ProcedureStatementBody Cuerpo;
    }

    sealed class BaseDatos
    {
        public readonly string Nombre;
        public readonly string Archivo;
        readonly object candado = new object();
        readonly Dictionary<string, TablaInfo> tablas = new Dictionary<string, TablaInfo>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, ProcedimientoInfo> procedimientos = new Dictionary<string, ProcedimientoInfo>(StringComparer.OrdinalIgnoreCase);

        public BaseDatos(string nombre, string archivo)
        {
            Nombre = nombre;
            Archivo = archivo;
            using (var c = new SqliteConnection(CadenaConexion))
            {
                c.Open();
                Ejecutar(c, "PRAGMA journal_mode=WAL");
                Ejecutar(c, "CREATE TABLE IF NOT EXISTS __tsql_tipos (tabla TEXT COLLATE NOCASE, columna TEXT COLLATE NOCASE, tipo TEXT, PRIMARY KEY (tabla, columna))");
                Ejecutar(c, "CREATE TABLE IF NOT EXISTS __tsql_procedimientos (nombre TEXT PRIMARY KEY COLLATE NOCASE, texto TEXT)");
                using (var cmd = new SqliteCommand("SELECT nombre, texto FROM __tsql_procedimientos", c))
                using (var r = cmd.ExecuteReader())
                {
                    while (r.Read()) { procedimientos[r.GetString(0)] = new ProcedimientoInfo { Nombre = r.GetString(0), Texto = r.GetString(1) }; }
                }
            }
        }

        public string CadenaConexion { get { return new SqliteConnectionStringBuilder { DataSource = Archivo, Pooling = false, DefaultTimeout = 60 }.ToString(); } }

        public static void Ejecutar(SqliteConnection c, string sql, params object[] valores)
        {
            using (var cmd = new SqliteCommand(sql, c))
            {
                for (int i = 0; i < valores.Length; i++) { cmd.Parameters.AddWithValue("@p" + i, valores[i] ?? DBNull.Value); }
                cmd.ExecuteNonQuery();
            }
        }

        // ------------------------------------------------------------------ tables and views

        /// <summary>Columns of a table or view of this database (null when it does not exist).</summary>
        public TablaInfo BuscarTabla(SqliteConnection c, string esquema, string nombre)
        {
            lock (candado)
            {
                TablaInfo t;
                if (tablas.TryGetValue(nombre, out t)) { return t; }
                string tipo = null;
                using (var cmd = new SqliteCommand("SELECT type, name FROM " + esquema + ".sqlite_master WHERE type IN ('table','view') AND name = @n COLLATE NOCASE", c))
                {
                    cmd.Parameters.AddWithValue("@n", nombre);
                    using (var r = cmd.ExecuteReader()) { if (r.Read()) { tipo = r.GetString(0); nombre = r.GetString(1); } }
                }
                if (tipo == null) { return null; }
                t = new TablaInfo { Nombre = nombre, EsVista = tipo == "view" };
                var tipos = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                using (var cmd = new SqliteCommand("SELECT columna, tipo FROM " + esquema + ".__tsql_tipos WHERE tabla = @n", c))
                {
                    cmd.Parameters.AddWithValue("@n", nombre);
                    using (var r = cmd.ExecuteReader()) { while (r.Read()) { tipos[r.GetString(0)] = r.GetString(1); } }
                }
                using (var cmd = new SqliteCommand("SELECT name, type, \"notnull\", dflt_value, pk FROM pragma_table_info(@n, @s)", c))
                {
                    cmd.Parameters.AddWithValue("@n", nombre);
                    cmd.Parameters.AddWithValue("@s", esquema.Trim('"'));
                    using (var r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            string col = r.GetString(0);
                            string decl = r.IsDBNull(1) ? "" : r.GetString(1);
                            string guardado;
                            bool identidad = tipos.TryGetValue(col, out guardado) && decl.Equals("INTEGER", StringComparison.OrdinalIgnoreCase) && r.GetInt64(4) > 0;
                            TipoSql ts = guardado != null ? TipoSql.Parse(guardado) : decl.Length > 0 ? TipoSql.Parse(decl) : null;
                            t.Columnas.Add(new ColumnaInfo
                            {
                                Nombre = col,
                                Tipo = ts,
                                Nulable = r.GetInt64(2) == 0 && !identidad,
                                Identidad = identidad,
                                Defecto = r.IsDBNull(3) ? null : r.GetString(3)
                            });
                        }
                    }
                }
                tablas[nombre] = t;
                return t;
            }
        }

        public void OlvidarTabla(string nombre)
        {
            lock (candado) { tablas.Remove(nombre); }
        }

        /// <summary>Keeps the T-SQL type of a column whose SQLite declaration loses it (identity columns, view columns).</summary>
        public void GuardarTipo(SqliteConnection c, string esquema, string tabla, string columna, TipoSql tipo)
        {
            Ejecutar(c, "INSERT OR REPLACE INTO " + esquema + ".__tsql_tipos (tabla, columna, tipo) VALUES (@p0, @p1, @p2)", tabla, columna, tipo.ToString());
        }

        public void BorrarTipos(SqliteConnection c, string esquema, string tabla)
        {
            Ejecutar(c, "DELETE FROM " + esquema + ".__tsql_tipos WHERE tabla = @p0", tabla);
            OlvidarTabla(tabla);
        }

        public List<TablaInfo> Tablas(SqliteConnection c, string esquema)
        {
            var nombres = new List<string>();
            using (var cmd = new SqliteCommand("SELECT name FROM " + esquema + ".sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite!_%' ESCAPE '!' AND name NOT LIKE '!_!_tsql!_%' ESCAPE '!' ORDER BY name", c))
            using (var r = cmd.ExecuteReader())
            {
                while (r.Read()) { nombres.Add(r.GetString(0)); }
            }
            return nombres.Select(n => BuscarTabla(c, esquema, n)).Where(t => t != null).ToList();
        }

        // ------------------------------------------------------------------ stored procedures

        public void GuardarProcedimiento(SqliteConnection c, string esquema, string nombre, string texto)
        {
            Ejecutar(c, "INSERT OR REPLACE INTO " + esquema + ".__tsql_procedimientos (nombre, texto) VALUES (@p0, @p1)", nombre, texto);
            lock (candado) { procedimientos[nombre] = new ProcedimientoInfo { Nombre = nombre, Texto = texto }; }
        }

        public bool BorrarProcedimiento(SqliteConnection c, string esquema, string nombre)
        {
            Ejecutar(c, "DELETE FROM " + esquema + ".__tsql_procedimientos WHERE nombre = @p0", nombre);
            lock (candado) { return procedimientos.Remove(nombre); }
        }

        public List<string> NombresProcedimientos()
        {
            lock (candado) { return procedimientos.Keys.OrderBy(k => k).ToList(); }
        }

        /// <summary>The procedure, its text parsed once (null when it does not exist).</summary>
        public ProcedimientoInfo BuscarProcedimiento(string nombre)
        {
            lock (candado)
            {
                ProcedimientoInfo p;
                if (!procedimientos.TryGetValue(nombre, out p)) { return null; }
                if (p.Cuerpo == null)
                {
                    IList<ParseError> errores;
                    var script = (TSqlScript)Traductor.Parsear(p.Texto, out errores);
                    if (errores.Count > 0) { throw new ErrorSql(102, "Incorrect syntax in procedure '" + nombre + "': " + errores[0].Message); }
                    p.Cuerpo = script.Batches.SelectMany(b => b.Statements).OfType<ProcedureStatementBody>().First();
                }
                return p;
            }
        }
    }
}

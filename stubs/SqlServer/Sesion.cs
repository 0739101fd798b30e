// Stand-in for SQL Server (stubs/SqlServer): the state of one client connection (current database and its SQLite
// connection, other databases attached for three/four-part names, temporary tables, @@TRANCOUNT, @@ROWCOUNT,
// SCOPE_IDENTITY, SET NOCOUNT, SET IDENTITY_INSERT) and the transaction statements.
using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;

namespace SqlServerStub
{
    sealed class Sesion : IDisposable
    {
        public readonly Servidor Servidor;
        public readonly int Spid;
        public BaseDatos Base;
        public SqliteConnection Conexion;
        readonly Dictionary<string, string> adjuntas = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, TablaInfo> temporales = new Dictionary<string, TablaInfo>(StringComparer.OrdinalIgnoreCase);
        public int Transacciones;
        public long DescriptorTransaccion;
        public long FilasAfectadas;
        public long? UltimaIdentidad;
        public bool NoCount;
        /// <summary>The table ("database.table") that SET IDENTITY_INSERT ... ON lets take explicit identity values, or null.</summary>
        public string IdentidadExplicita;
        public ErrorSql ErrorActual;
        public int UltimoError;

        public Sesion(Servidor servidor, int spid, string baseDatos)
        {
            Servidor = servidor;
            Spid = spid;
            Abrir(servidor.ObtenerBase(string.IsNullOrEmpty(baseDatos) ? "master" : baseDatos));
        }

        void Abrir(BaseDatos bd)
        {
            Conexion?.Dispose();
            adjuntas.Clear();
            temporales.Clear();
            Base = bd;
            Conexion = new SqliteConnection(bd.CadenaConexion);
            Conexion.Open();
            // As SQL Server with QUOTED_IDENTIFIER ON, a double-quoted name is a column or nothing (error 207), never a string.
            SQLitePCL.raw.sqlite3_db_config(Conexion.Handle, SQLitePCL.raw.SQLITE_DBCONFIG_DQS_DML, 0, out int _);
            FuncionesTsql.Registrar(Conexion);
        }

        public void CambiarBase(string nombre, RespuestaTds r)
        {
            if (nombre.Equals(Base.Nombre, StringComparison.OrdinalIgnoreCase)) { return; }
            if (Transacciones > 0) { throw new ErrorSql(226, "USE statement not allowed within multi-statement transaction."); }
            string anterior = Base.Nombre;
            Abrir(Servidor.ObtenerBase(nombre));
            r.EnvChangeTexto(1, Base.Nombre, anterior);
            r.Mensaje(false, 5701, 2, 0, "Changed database context to '" + Base.Nombre + "'.", "", 1);
        }

        /// <summary>The database named (the current one when null) and the SQLite schema its tables are under.</summary>
        public BaseDatos Adjuntar(string nombre, out string esquema)
        {
            if (string.IsNullOrEmpty(nombre) || nombre.Equals(Base.Nombre, StringComparison.OrdinalIgnoreCase))
            {
                esquema = "main";
                return Base;
            }
            var bd = Servidor.ObtenerBase(nombre);
            string alias;
            if (!adjuntas.TryGetValue(bd.Nombre, out alias))
            {
                if (Transacciones > 0) { throw new ErrorSql(40000, "The SQL Server stand-in cannot open database '" + bd.Nombre + "' inside a transaction; use it once before the transaction starts."); }
                alias = Traductor.Comillas(bd.Nombre);
                using (var cmd = new SqliteCommand("ATTACH DATABASE @f AS " + alias, Conexion))
                {
                    cmd.Parameters.AddWithValue("@f", bd.Archivo);
                    cmd.ExecuteNonQuery();
                }
                adjuntas[bd.Nombre] = alias;
            }
            esquema = alias;
            return bd;
        }

        public TablaInfo BuscarTemporal(string nombre) { TablaInfo t; return temporales.TryGetValue(nombre, out t) ? t : null; }
        public void GuardarTemporal(TablaInfo t) { temporales[t.Nombre] = t; }
        public void BorrarTemporal(string nombre) { temporales.Remove(nombre); }

        /// <summary>What a pooled connection's reset asks: roll back, forget temporary tables, back to the login database.</summary>
        public void Reiniciar()
        {
            if (Transacciones > 0) { try { Transaccion.Deshacer(this, null, null); } catch (ErrorSql) { } }
            foreach (var t in new List<string>(temporales.Keys))
            {
                using (var cmd = new SqliteCommand("DROP TABLE IF EXISTS temp." + Traductor.Comillas(t), Conexion)) { cmd.ExecuteNonQuery(); }
            }
            temporales.Clear();
            NoCount = false;
            ErrorActual = null;
        }

        public void Dispose()
        {
            try { if (Transacciones > 0) { Transaccion.Deshacer(this, null, null); } } catch (Exception) { }
            Conexion?.Dispose();
        }
    }

    /// <summary>BEGIN/COMMIT/ROLLBACK/SAVE TRANSACTION, from T-SQL or from TDS transaction-manager requests.</summary>
    static class Transaccion
    {
        static long siguiente;

        static void Sql(Sesion s, string sql)
        {
            using (var cmd = new SqliteCommand(sql, s.Conexion))
            {
                try { cmd.ExecuteNonQuery(); }
                catch (SqliteException ex) { throw Errores.Traducir(ex); }
            }
        }

        static byte[] Descriptor(long d) { return BitConverter.GetBytes(d); }

        public static void Comenzar(Sesion s, RespuestaTds r)
        {
            if (s.Transacciones == 0)
            {
                Sql(s, "BEGIN IMMEDIATE");
                s.DescriptorTransaccion = System.Threading.Interlocked.Increment(ref siguiente);
                r?.EnvChangeBytes(8, Descriptor(s.DescriptorTransaccion), null);
            }
            s.Transacciones++;
        }

        public static void Confirmar(Sesion s, RespuestaTds r)
        {
            if (s.Transacciones == 0) { throw new ErrorSql(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION."); }
            s.Transacciones--;
            if (s.Transacciones == 0)
            {
                Sql(s, "COMMIT");
                r?.EnvChangeBytes(9, null, Descriptor(s.DescriptorTransaccion));
            }
        }

        public static void Deshacer(Sesion s, RespuestaTds r, string puntoGuardado)
        {
            if (s.Transacciones == 0) { throw new ErrorSql(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION."); }
            if (!string.IsNullOrEmpty(puntoGuardado))
            {
                try { Sql(s, "ROLLBACK TO " + Traductor.Comillas(puntoGuardado)); return; }
                catch (ErrorSql) { }
            }
            s.Transacciones = 0;
            Sql(s, "ROLLBACK");
            r?.EnvChangeBytes(10, null, Descriptor(s.DescriptorTransaccion));
        }

        public static void Guardar(Sesion s, string nombre)
        {
            if (s.Transacciones == 0) { throw new ErrorSql(628, "Cannot issue SAVE TRANSACTION when there is no active transaction."); }
            Sql(s, "SAVEPOINT " + Traductor.Comillas(nombre ?? "sp"));
        }
    }

    /// <summary>SQLite errors told as the SQL Server errors a client checks for.</summary>
    static class Errores
    {
        [ThreadStatic] public static ErrorSql ErrorEnFuncion;

        public static ErrorSql Traducir(SqliteException ex)
        {
            var enFuncion = ErrorEnFuncion;
            ErrorEnFuncion = null;
            if (enFuncion != null) { return enFuncion; }
            string m = ex.Message;
            var entre = System.Text.RegularExpressions.Regex.Match(m, "'(.*)'", System.Text.RegularExpressions.RegexOptions.Singleline);
            string detalle = entre.Success ? entre.Groups[1].Value : m;
            var match = System.Text.RegularExpressions.Regex.Match(detalle, @"^(.*?):\s*(.*)$");
            string que = match.Success ? match.Groups[1].Value : detalle;
            string quien = match.Success ? match.Groups[2].Value : "";
            if (que.StartsWith("no such table")) { return new ErrorSql(208, "Invalid object name '" + quien.Replace("main.", "") + "'."); }
            if (que.StartsWith("no such column")) { return new ErrorSql(207, "Invalid column name '" + quien + "'."); }
            if (que.StartsWith("no such function")) { return new ErrorSql(195, "'" + quien + "' is not a recognized built-in function name."); }
            if (que.StartsWith("UNIQUE constraint failed")) { return new ErrorSql(2627, "Violation of PRIMARY KEY or UNIQUE constraint. Cannot insert duplicate key in object 'dbo." + quien.Split('.')[0] + "'. The duplicate key columns are (" + quien + ").", 14); }
            if (que.StartsWith("NOT NULL constraint failed"))
            {
                var p = quien.Split('.');
                return new ErrorSql(515, "Cannot insert the value NULL into column '" + p[p.Length - 1] + "', table '" + p[0] + "'; column does not allow nulls. INSERT fails.");
            }
            if (detalle.Contains("already exists")) { return new ErrorSql(2714, "There is already an object named in the database: " + detalle); }
            if (detalle.Contains("syntax error")) { return new ErrorSql(102, "Incorrect syntax (" + detalle + ").", 15); }
            if (ex.SqliteErrorCode == SQLitePCL.raw.SQLITE_BUSY || ex.SqliteErrorCode == SQLitePCL.raw.SQLITE_LOCKED) { return new ErrorSql(1222, "Lock request time out period exceeded.", 16); }
            return new ErrorSql(50000, "SQLite: " + detalle);
        }
    }
}

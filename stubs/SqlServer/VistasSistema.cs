// Stand-in for SQL Server (stubs/SqlServer): INFORMATION_SCHEMA.TABLES/COLUMNS/PARAMETERS/ROUTINES and
// sys.tables/views/objects/procedures/columns, built from the catalog of the database when a query names them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStub
{
    static class VistasSistema
    {
        static readonly TipoSql N = TipoSql.Nombre128, I = TipoSql.Int, V = new TipoSql("varchar", 20);

        static readonly Dictionary<string, Columna[]> definiciones = new Dictionary<string, Columna[]>(StringComparer.OrdinalIgnoreCase)
        {
            { "INFORMATION_SCHEMA.TABLES", C("TABLE_CATALOG", N, "TABLE_SCHEMA", N, "TABLE_NAME", N, "TABLE_TYPE", V) },
            { "INFORMATION_SCHEMA.VIEWS", C("TABLE_CATALOG", N, "TABLE_SCHEMA", N, "TABLE_NAME", N) },
            { "INFORMATION_SCHEMA.COLUMNS", C("TABLE_CATALOG", N, "TABLE_SCHEMA", N, "TABLE_NAME", N, "COLUMN_NAME", N, "ORDINAL_POSITION", I,
                "COLUMN_DEFAULT", TipoSql.NVarCharMax, "IS_NULLABLE", V, "DATA_TYPE", N, "CHARACTER_MAXIMUM_LENGTH", I, "NUMERIC_PRECISION", new TipoSql("tinyint"),
                "NUMERIC_SCALE", I, "DATETIME_PRECISION", new TipoSql("smallint")) },
            { "INFORMATION_SCHEMA.ROUTINES", C("SPECIFIC_CATALOG", N, "SPECIFIC_SCHEMA", N, "SPECIFIC_NAME", N, "ROUTINE_CATALOG", N, "ROUTINE_SCHEMA", N,
                "ROUTINE_NAME", N, "ROUTINE_TYPE", V) },
            { "INFORMATION_SCHEMA.PARAMETERS", C("SPECIFIC_CATALOG", N, "SPECIFIC_SCHEMA", N, "SPECIFIC_NAME", N, "ORDINAL_POSITION", I, "PARAMETER_MODE", V,
                "IS_RESULT", V, "PARAMETER_NAME", N, "DATA_TYPE", N, "CHARACTER_MAXIMUM_LENGTH", I, "NUMERIC_PRECISION", new TipoSql("tinyint"), "NUMERIC_SCALE", I) },
            { "sys.tables", C("name", N, "object_id", I, "schema_id", I, "type", V, "type_desc", N) },
            { "sys.views", C("name", N, "object_id", I, "schema_id", I, "type", V, "type_desc", N) },
            { "sys.procedures", C("name", N, "object_id", I, "schema_id", I, "type", V, "type_desc", N) },
            { "sys.objects", C("name", N, "object_id", I, "schema_id", I, "type", V, "type_desc", N) },
            { "sys.databases", C("name", N, "database_id", I) },
            { "sys.columns", C("object_id", I, "name", N, "column_id", I, "is_nullable", TipoSql.Bit, "is_identity", TipoSql.Bit) },
        };

        static Columna[] C(params object[] p)
        {
            var r = new Columna[p.Length / 2];
            for (int i = 0; i < r.Length; i++) { r[i] = new Columna((string)p[2 * i], (TipoSql)p[2 * i + 1]); }
            return r;
        }

        public static int IdObjeto(string nombre)
        {
            unchecked
            {
                int h = 17;
                foreach (char c in nombre.ToLowerInvariant()) { h = h * 31 + c; }
                return (h & 0x3FFFFFFF) | 0x100;
            }
        }

        public static List<Columna> Columnas(string esquema, string nombre)
        {
            Columna[] cols;
            return definiciones.TryGetValue(esquema + "." + nombre, out cols) ? cols.ToList() : null;
        }

        public static string Sql(string esquema, string nombre, BaseDatos bd, SqliteConnection c, string esq)
        {
            Columna[] cols;
            if (!definiciones.TryGetValue(esquema + "." + nombre, out cols))
            {
                throw new ErrorSql(208, "Invalid object name '" + esquema + "." + nombre + "'.");
            }
            var filas = new List<object[]>();
            string vista = (esquema + "." + nombre).ToUpperInvariant();
            switch (vista)
            {
                case "INFORMATION_SCHEMA.TABLES":
                    foreach (var t in bd.Tablas(c, esq)) { filas.Add(new object[] { bd.Nombre, "dbo", t.Nombre, t.EsVista ? "VIEW" : "BASE TABLE" }); }
                    break;
                case "INFORMATION_SCHEMA.VIEWS":
                    foreach (var t in bd.Tablas(c, esq).Where(t => t.EsVista)) { filas.Add(new object[] { bd.Nombre, "dbo", t.Nombre }); }
                    break;
                case "INFORMATION_SCHEMA.COLUMNS":
                    foreach (var t in bd.Tablas(c, esq))
                    {
                        int i = 0;
                        foreach (var col in t.Columnas)
                        {
                            var tp = col.Tipo ?? TipoSql.NVarCharMax;
                            filas.Add(new object[] { bd.Nombre, "dbo", t.Nombre, col.Nombre, ++i, col.Defecto, col.Nulable ? "YES" : "NO", tp.Nombre,
                                Largo(tp), tp.EsNumerico ? (object)Precision(tp) : null, tp.EsNumerico ? (object)(int)tp.Escala : null,
                                tp.Familia == Familia.FechaHora ? (object)3 : null });
                        }
                    }
                    break;
                case "INFORMATION_SCHEMA.ROUTINES":
                    foreach (var p in bd.NombresProcedimientos()) { filas.Add(new object[] { bd.Nombre, "dbo", p, bd.Nombre, "dbo", p, "PROCEDURE" }); }
                    break;
                case "INFORMATION_SCHEMA.PARAMETERS":
                    foreach (var p in bd.NombresProcedimientos())
                    {
                        var info = bd.BuscarProcedimiento(p);
                        int i = 0;
                        foreach (var par in info.Cuerpo.Parameters)
                        {
                            var tp = TipoSql.Desde(par.DataType);
                            filas.Add(new object[] { bd.Nombre, "dbo", info.Nombre, ++i, par.Modifier == Microsoft.SqlServer.TransactSql.ScriptDom.ParameterModifier.Output ? "INOUT" : "IN",
                                "NO", par.VariableName.Value, tp.Nombre, Largo(tp), tp.EsNumerico ? (object)Precision(tp) : null, tp.EsNumerico ? (object)(int)tp.Escala : null });
                        }
                    }
                    break;
                case "SYS.TABLES": case "SYS.VIEWS": case "SYS.OBJECTS":
                    foreach (var t in bd.Tablas(c, esq))
                    {
                        if (vista == "SYS.TABLES" && t.EsVista || vista == "SYS.VIEWS" && !t.EsVista) { continue; }
                        filas.Add(new object[] { t.Nombre, IdObjeto(t.Nombre), 1, t.EsVista ? "V" : "U", t.EsVista ? "VIEW" : "USER_TABLE" });
                    }
                    if (vista == "SYS.OBJECTS") { foreach (var p in bd.NombresProcedimientos()) { filas.Add(new object[] { p, IdObjeto(p), 1, "P", "SQL_STORED_PROCEDURE" }); } }
                    break;
                case "SYS.DATABASES":
                    {
                        int i = 0;
                        foreach (var f in System.IO.Directory.GetFiles(System.IO.Path.GetDirectoryName(bd.Archivo), "*.db").OrderBy(x => x))
                        {
                            filas.Add(new object[] { System.IO.Path.GetFileNameWithoutExtension(f), ++i });
                        }
                        break;
                    }
                case "SYS.PROCEDURES":
                    foreach (var p in bd.NombresProcedimientos()) { filas.Add(new object[] { p, IdObjeto(p), 1, "P", "SQL_STORED_PROCEDURE" }); }
                    break;
                case "SYS.COLUMNS":
                    foreach (var t in bd.Tablas(c, esq))
                    {
                        int i = 0;
                        foreach (var col in t.Columnas) { filas.Add(new object[] { IdObjeto(t.Nombre), col.Nombre, ++i, col.Nulable ? 1 : 0, col.Identidad ? 1 : 0 }); }
                    }
                    break;
            }
            var sb = new StringBuilder("SELECT ");
            for (int i = 0; i < cols.Length; i++)
            {
                if (i > 0) { sb.Append(", "); }
                sb.Append(filas.Count == 0 ? "NULL" : "column" + (i + 1));
                if (cols[i].Tipo.EsTexto) { sb.Append(" COLLATE NOCASE"); }
                sb.Append(" AS ").Append(Traductor.Comillas(cols[i].Nombre));
            }
            if (filas.Count == 0) { return sb.Append(" WHERE 0").ToString(); }
            sb.Append(" FROM (VALUES ");
            for (int f = 0; f < filas.Count; f++)
            {
                if (f > 0) { sb.Append(", "); }
                sb.Append("(").Append(string.Join(", ", filas[f].Select(Valor))).Append(")");
            }
            return sb.Append(")").ToString();
        }

        static object Largo(TipoSql t)
        {
            if (t.EsTexto || t.Familia == Familia.Binario) { return t.Longitud; }
            return null;
        }

        static int Precision(TipoSql t)
        {
            switch (t.Nombre)
            {
                case "bigint": return 19; case "int": return 10; case "smallint": return 5; case "tinyint": return 3; case "bit": return 1;
                case "float": return 53; case "real": return 24; default: return t.Precision;
            }
        }

        static string Valor(object v)
        {
            if (v == null) { return "NULL"; }
            if (v is int i) { return i.ToString(CultureInfo.InvariantCulture); }
            return Traductor.Literal(Convert.ToString(v, CultureInfo.InvariantCulture));
        }
    }
}

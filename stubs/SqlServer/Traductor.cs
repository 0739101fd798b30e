// Stand-in for SQL Server (stubs/SqlServer): rewrites T-SQL (parsed by ScriptDom) into SQLite SQL, only where the two
// differ (TOP, OFFSET/FETCH, N'' literals, three/four-part and INFORMATION_SCHEMA/sys names, table hints, string +,
// T-SQL functions, CAST/CONVERT, decimal division, INSERT without INTO, UPDATE/DELETE with FROM, @@ variables), and
// infers the SQL Server type of each result column from the catalog and the expressions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStub
{
    sealed class FuenteTabla
    {
        public string Alias;
        public string Nombre;
        public List<Columna> Columnas; // null when unknown
    }

    sealed class AmbitoConsulta
    {
        public readonly List<FuenteTabla> Fuentes = new List<FuenteTabla>();
        public AmbitoConsulta Padre;
    }

    sealed class Traductor
    {
        public static TSqlFragment Parsear(string sql, out IList<ParseError> errores)
        {
            var parser = new TSql160Parser(true);
            using (var tr = new StringReader(sql)) { return parser.Parse(tr, out errores); }
        }

        public static string Comillas(string nombre) { return "\"" + nombre.Replace("\"", "\"\"") + "\""; }
        public static string Literal(string s) { return s == null ? "NULL" : "'" + s.Replace("'", "''") + "'"; }

        readonly Ejecutor ej;
        IList<TSqlParserToken> tokens;
        public readonly HashSet<string> Variables = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, List<Columna>> ctes = new Dictionary<string, List<Columna>>(StringComparer.OrdinalIgnoreCase);
        AmbitoConsulta ambito;
        SelectScalarExpression aliasForzado;

        public Traductor(Ejecutor ej) { this.ej = ej; }

        public string Render(TSqlFragment f)
        {
            tokens = f.ScriptTokenStream;
            var sb = new StringBuilder();
            if (f is BooleanExpression b) { sb.Append(Condicion(b)); } else { Escribir(f, sb); }
            return sb.ToString();
        }

        /// <summary>A predicate on its own: ScriptDom starts an EXISTS predicate at its subquery, leaving the keyword to the parent.</summary>
        string Condicion(BooleanExpression b)
        {
            string texto = Texto(b);
            return b is ExistsPredicate && tokens[b.FirstTokenIndex].TokenType != TSqlTokenType.Exists ? "EXISTS " + texto : texto;
        }

        // ------------------------------------------------------------------ generic rendering

        static readonly Dictionary<Type, PropertyInfo[]> propiedades = new Dictionary<Type, PropertyInfo[]>();

        static IEnumerable<TSqlFragment> Hijos(TSqlFragment f)
        {
            PropertyInfo[] ps;
            lock (propiedades)
            {
                if (!propiedades.TryGetValue(f.GetType(), out ps))
                {
                    ps = f.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                        .Where(p => p.GetIndexParameters().Length == 0 && (typeof(TSqlFragment).IsAssignableFrom(p.PropertyType)
                            || (p.PropertyType.IsGenericType && p.PropertyType.GetGenericArguments().Length == 1
                                && typeof(TSqlFragment).IsAssignableFrom(p.PropertyType.GetGenericArguments()[0])
                                && typeof(System.Collections.IEnumerable).IsAssignableFrom(p.PropertyType))))
                        .ToArray();
                    propiedades[f.GetType()] = ps;
                }
            }
            foreach (var p in ps)
            {
                var v = p.GetValue(f);
                if (v is TSqlFragment h) { yield return h; }
                else if (v is System.Collections.IEnumerable lista) { foreach (var x in lista) { if (x is TSqlFragment hx) { yield return hx; } } }
            }
        }

        void Generico(TSqlFragment f, StringBuilder sb, ICollection<TSqlFragment> omitir = null, int hasta = -1, int desde = -1)
        {
            int i = desde >= 0 ? desde : f.FirstTokenIndex, fin = hasta >= 0 ? hasta : f.LastTokenIndex;
            var hijos = Hijos(f).Where(h => h.FirstTokenIndex >= i && h.LastTokenIndex <= fin)
                .OrderBy(h => h.FirstTokenIndex).ThenByDescending(h => h.LastTokenIndex).ToList();
            foreach (var h in hijos)
            {
                if (h.FirstTokenIndex < i) { continue; }
                while (i < h.FirstTokenIndex) { Token(i++, sb); }
                if (omitir == null || !omitir.Contains(h)) { Escribir(h, sb); }
                i = h.LastTokenIndex + 1;
            }
            while (i <= fin) { Token(i++, sb); }
        }

        void Token(int i, StringBuilder sb)
        {
            var t = tokens[i];
            switch (t.TokenType)
            {
                case TSqlTokenType.UnicodeStringLiteral: sb.Append(t.Text.Substring(1)); break;
                case TSqlTokenType.SingleLineComment: case TSqlTokenType.MultilineComment: sb.Append(' '); break;
                case TSqlTokenType.EndOfFile: break;
                case TSqlTokenType.Variable:
                    if (t.Text.StartsWith("@@")) { sb.Append(VariableGlobal(t.Text)); }
                    else { var n = t.Text.ToLowerInvariant(); Variables.Add(n); sb.Append(n); }
                    break;
                case TSqlTokenType.HexLiteral:
                    var hex = t.Text.Substring(2);
                    sb.Append("X'").Append(hex.Length % 2 == 1 ? "0" + hex : hex).Append("'");
                    break;
                case TSqlTokenType.Money: sb.Append(t.Text.TrimStart('$')); break;
                default: sb.Append(t.Text); break;
            }
        }

        string Texto(TSqlFragment f) { var sb = new StringBuilder(); Escribir(f, sb); return sb.ToString(); }

        void Escribir(TSqlFragment f, StringBuilder sb)
        {
            if (f == null || f.FirstTokenIndex < 0) { return; }
            switch (f)
            {
                case QuerySpecification q: EscribirConsulta(q, sb); return;
                case SelectScalarExpression s:
                    sb.Append(Texto(s.Expression));
                    if (s == aliasForzado) { sb.Append(" AS \"__v\""); }
                    else if (s.ColumnName != null) { sb.Append(" AS ").Append(Comillas(s.ColumnName.Value)); }
                    return;
                case VariableTableReference vt:
                    sb.Append(Comillas(vt.Variable.Name.ToLowerInvariant()));
                    if (vt.Alias != null) { sb.Append(" AS ").Append(Comillas(vt.Alias.Value)); }
                    return;
                case SelectSetVariable sv: sb.Append(Texto(sv.Expression)); return;
                case NamedTableReference t: EscribirTabla(t, sb); return;
                case ColumnReferenceExpression c: EscribirColumna(c, sb); return;
                case FunctionCall fc: EscribirFuncion(fc, sb); return;
                case LeftFunctionCall lf: sb.Append("substr(").Append(Texto(lf.Parameters[0])).Append(", 1, ").Append(Texto(lf.Parameters[1])).Append(")"); return;
                case RightFunctionCall rf: sb.Append("tsql_right(").Append(Texto(rf.Parameters[0])).Append(", ").Append(Texto(rf.Parameters[1])).Append(")"); return;
                case CastCall cc: sb.Append("tsql_convert(").Append(Literal(TipoSql.Desde(cc.DataType).ToString())).Append(", ").Append(Texto(cc.Parameter)).Append(", NULL, 0)"); return;
                case TryCastCall tc: sb.Append("tsql_convert(").Append(Literal(TipoSql.Desde(tc.DataType).ToString())).Append(", ").Append(Texto(tc.Parameter)).Append(", NULL, 1)"); return;
                case ConvertCall cv: sb.Append("tsql_convert(").Append(Literal(TipoSql.Desde(cv.DataType).ToString())).Append(", ").Append(Texto(cv.Parameter)).Append(", ").Append(cv.Style == null ? "NULL" : Texto(cv.Style)).Append(", 0)"); return;
                case TryConvertCall tv: sb.Append("tsql_convert(").Append(Literal(TipoSql.Desde(tv.DataType).ToString())).Append(", ").Append(Texto(tv.Parameter)).Append(", ").Append(tv.Style == null ? "NULL" : Texto(tv.Style)).Append(", 1)"); return;
                case IIfCall ii: sb.Append("(CASE WHEN ").Append(Condicion(ii.Predicate)).Append(" THEN ").Append(Texto(ii.ThenExpression)).Append(" ELSE ").Append(Texto(ii.ElseExpression)).Append(" END)"); return;
                case ParameterlessCall pc:
                    sb.Append(pc.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp ? "tsql_getdate()" : "'dbo'"); return;
                case GlobalVariableExpression g: sb.Append(VariableGlobal(g.Name)); return;
                case BinaryExpression b when b.BinaryExpressionType == BinaryExpressionType.Add:
                    {
                        var ti = InferirTipo(b.FirstExpression); var td = InferirTipo(b.SecondExpression);
                        bool concatenar = (ti != null && ti.EsTexto && (td == null || td.EsTexto)) || (td != null && td.EsTexto && ti == null);
                        sb.Append(Texto(b.FirstExpression)).Append(concatenar ? " || " : " + ").Append(Texto(b.SecondExpression));
                        return;
                    }
                case BinaryExpression b when b.BinaryExpressionType == BinaryExpressionType.Divide:
                    {
                        // SQLite keeps a whole decimal as an integer: a division with a decimal side is done in REAL, keeping the fraction.
                        bool enReal = InferirTipo(b.FirstExpression)?.Familia == Familia.Decimal || InferirTipo(b.SecondExpression)?.Familia == Familia.Decimal;
                        sb.Append(enReal ? "CAST(" + Texto(b.FirstExpression) + " AS REAL)" : Texto(b.FirstExpression)).Append(" / ").Append(Texto(b.SecondExpression));
                        return;
                    }
                case OffsetClause o:
                    sb.Append(" LIMIT ").Append(o.FetchExpression == null ? "-1" : "(" + Texto(o.FetchExpression) + ")").Append(" OFFSET (").Append(Texto(o.OffsetExpression)).Append(")");
                    return;
                case InsertSpecification ins: EscribirInsert(ins, sb); return;
                case UpdateSpecification up: EscribirUpdate(up, sb); return;
                case DeleteSpecification de: EscribirDelete(de, sb); return;
                case AssignmentSetClause asg: EscribirAsignacion(asg, sb); return;
                case BooleanComparisonExpression bc when bc.ComparisonType == BooleanComparisonType.NotLessThan || bc.ComparisonType == BooleanComparisonType.NotGreaterThan:
                    sb.Append(Texto(bc.FirstExpression)).Append(bc.ComparisonType == BooleanComparisonType.NotLessThan ? " >= " : " <= ").Append(Texto(bc.SecondExpression));
                    return;
                case WithCtesAndXmlNamespaces w:
                    foreach (var cte in w.CommonTableExpressions) { ctes[cte.ExpressionName.Value] = InferirColumnas(cte.QueryExpression, ambito); }
                    Generico(f, sb);
                    return;
                default: Generico(f, sb); return;
            }
        }

        // ------------------------------------------------------------------ SELECT

        void EscribirConsulta(QuerySpecification q, StringBuilder sb)
        {
            var anterior = ambito;
            ambito = ArmarAmbito(q.FromClause, anterior);
            try
            {
                var omitir = new List<TSqlFragment>();
                if (q.TopRowFilter != null) { omitir.Add(q.TopRowFilter); }
                int hasta = -1;
                if (q.ForClause != null)
                {
                    // FOR XML PATH(''): the FOR keyword stands before the clause's own tokens.
                    hasta = q.ForClause.FirstTokenIndex - 1;
                    while (hasta > q.FirstTokenIndex && tokens[hasta].TokenType != TSqlTokenType.For) { hasta--; }
                    hasta--;
                }
                if (q.ForClause is XmlForClause && q.SelectElements.Count == 1 && q.SelectElements[0] is SelectScalarExpression unico)
                {
                    // (SELECT ',' + x FROM ... ORDER BY ... FOR XML PATH('')): string aggregation in the query's order
                    var anteriorAlias = aliasForzado;
                    aliasForzado = unico;
                    var interno = new StringBuilder();
                    try { Generico(q, interno, omitir, hasta); }
                    finally { aliasForzado = anteriorAlias; }
                    if (q.TopRowFilter != null) { interno.Append(" LIMIT (").Append(Texto(q.TopRowFilter.Expression)).Append(")"); }
                    sb.Append("SELECT group_concat(\"__v\", '') FROM (").Append(interno).Append(")");
                    return;
                }
                Generico(q, sb, omitir, hasta);
                if (q.TopRowFilter != null)
                {
                    sb.Append(" LIMIT (").Append(Texto(q.TopRowFilter.Expression)).Append(")");
                }
            }
            finally { ambito = anterior; }
        }

        void EscribirTabla(NamedTableReference t, StringBuilder sb)
        {
            var n = t.SchemaObject;
            string alias = t.Alias?.Value;
            string esquema = n.SchemaIdentifier?.Value;
            string nombre = n.BaseIdentifier.Value;
            if (esquema != null && (esquema.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase) || esquema.Equals("sys", StringComparison.OrdinalIgnoreCase)))
            {
                sb.Append("(").Append(ej.VistaSistema(esquema, nombre, n.DatabaseIdentifier?.Value)).Append(") AS ").Append(Comillas(alias ?? nombre));
                return;
            }
            sb.Append(ej.NombreTablaSqlite(n));
            if (alias != null) { sb.Append(" AS ").Append(Comillas(alias)); }
        }

        void EscribirColumna(ColumnReferenceExpression c, StringBuilder sb)
        {
            if (c.MultiPartIdentifier == null || c.ColumnType != ColumnType.Regular) { Generico(c, sb); return; }
            var ids = c.MultiPartIdentifier.Identifiers;
            int desde = Math.Max(0, ids.Count - 2);
            for (int i = desde; i < ids.Count; i++)
            {
                if (i > desde) { sb.Append('.'); }
                sb.Append(Comillas(ids[i].Value));
            }
        }

        // ------------------------------------------------------------------ functions

        static readonly HashSet<string> funcionesTsql = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "getdate", "getutcdate", "sysdatetime", "sysutcdatetime", "newid", "newsequentialid", "len", "datalength", "charindex", "patindex",
            "dateadd", "datediff", "datediff_big", "datepart", "datename", "year", "month", "day", "eomonth", "datefromparts", "isdate",
            "replicate", "space", "str", "format", "concat", "concat_ws", "isnumeric", "ceiling", "floor", "power", "sqrt", "square",
            "sign", "log", "log10", "exp", "pi", "rand", "char", "nchar", "ascii", "unicode", "reverse", "stuff", "serverproperty",
            "user_name", "suser_sname", "suser_name", "host_name", "app_name", "quotename", "trim", "round"
        };

        void EscribirFuncion(FunctionCall fc, StringBuilder sb)
        {
            string nombre = fc.FunctionName.Value.ToLowerInvariant();
            var ps = fc.Parameters;
            if (fc.CallTarget != null) { throw new ErrorSql(4121, "Cannot find either column \"" + Texto(fc.CallTarget) + "\" or the user-defined function or aggregate \"" + fc.FunctionName.Value + "\"."); }
            switch (nombre)
            {
                case "isnull": sb.Append("ifnull(").Append(Texto(ps[0])).Append(", ").Append(Texto(ps[1])).Append(")"); return;
                case "substring": sb.Append("substr(").Append(string.Join(", ", ps.Select(Texto))).Append(")"); return;
                case "count_big": nombre = "count"; break;
                case "string_agg": sb.Append("group_concat(").Append(Texto(ps[0])).Append(", ").Append(Texto(ps[1])).Append(")"); return;
                case "scope_identity": sb.Append(ej.UltimaIdentidad.HasValue ? ej.UltimaIdentidad.Value.ToString(CultureInfo.InvariantCulture) : "NULL"); return;
                case "ident_current": sb.Append(ej.IdentidadActual(ps[0])); return;
                case "object_id": sb.Append(ej.ObjectId(ps[0])); return;
                case "col_length": sb.Append("(SELECT 1 FROM pragma_table_info(").Append(Texto(ps[0])).Append(") WHERE name = ").Append(Texto(ps[1])).Append(" COLLATE NOCASE)"); return;
                case "db_name": sb.Append(Literal(ej.NombreBase)); return;
                case "db_id": sb.Append("1"); return;
                case "error_message": case "error_number": case "error_severity": case "error_state": case "error_line": case "error_procedure":
                    sb.Append(ej.DatoError(nombre)); return;
                case "dateadd": case "datediff": case "datediff_big": case "datepart": case "datename":
                    sb.Append("tsql_").Append(nombre).Append("(").Append(Literal(ps[0] is ColumnReferenceExpression cr ? cr.MultiPartIdentifier.Identifiers.Last().Value.ToLowerInvariant() : Texto(ps[0])));
                    for (int i = 1; i < ps.Count; i++) { sb.Append(", ").Append(Texto(ps[i])); }
                    sb.Append(")");
                    return;
            }
            if (funcionesTsql.Contains(nombre))
            {
                sb.Append("tsql_").Append(nombre).Append("(").Append(string.Join(", ", ps.Select(Texto))).Append(")");
                return;
            }
            if (fc.OverClause != null || fc.UniqueRowFilter != UniqueRowFilter.NotSpecified || nombre == "count")
            {
                if (nombre == "count") { sb.Append("count"); Generico(fc, sb, desde: fc.FunctionName.LastTokenIndex + 1); return; }
                Generico(fc, sb);
                return;
            }
            sb.Append(nombre).Append("(").Append(string.Join(", ", ps.Select(Texto))).Append(")");
        }

        string VariableGlobal(string nombre)
        {
            switch (nombre.ToLowerInvariant())
            {
                case "@@rowcount": return ej.FilasAfectadas.ToString(CultureInfo.InvariantCulture);
                case "@@identity": return ej.UltimaIdentidad.HasValue ? ej.UltimaIdentidad.Value.ToString(CultureInfo.InvariantCulture) : "NULL";
                case "@@trancount": return ej.Transacciones.ToString(CultureInfo.InvariantCulture);
                case "@@error": return ej.DatoError("error_number0");
                case "@@spid": return ej.Spid.ToString(CultureInfo.InvariantCulture);
                case "@@version": return Literal(Servidor.Version);
                case "@@servername": return Literal(RespuestaTds.NombreServidor);
                case "@@language": return "'us_english'";
                case "@@fetch_status": return "-1";
                default: throw new ErrorSql(137, "Must declare the scalar variable \"" + nombre + "\".");
            }
        }

        // ------------------------------------------------------------------ INSERT / UPDATE / DELETE

        void EscribirInsert(InsertSpecification ins, StringBuilder sb)
        {
            if (ins.OutputClause != null || ins.OutputIntoClause != null) { throw new ErrorSql(40000, "OUTPUT is not supported by the SQL Server stand-in."); }
            if (ins.InsertSource is ExecuteInsertSource) { throw new ErrorSql(40000, "INSERT ... EXEC is not supported by the SQL Server stand-in."); }
            sb.Append("INSERT INTO ").Append(Texto(ins.Target));
            if (ins.Columns.Count > 0) { sb.Append(" (").Append(string.Join(", ", ins.Columns.Select(c => Comillas(c.MultiPartIdentifier.Identifiers.Last().Value)))).Append(")"); }
            else if (!(ins.InsertSource is ValuesInsertSource vs && vs.IsDefaultValues) && ej.ColumnasSinIdentidad(ins.Target) is List<string> cols) { sb.Append(" (").Append(string.Join(", ", cols.Select(Comillas))).Append(")"); }
            sb.Append(' ');
            if (ins.InsertSource is ValuesInsertSource v && v.IsDefaultValues) { sb.Append("DEFAULT VALUES"); }
            else { sb.Append(Texto(ins.InsertSource)); }
        }

        void EscribirAsignacion(AssignmentSetClause a, StringBuilder sb)
        {
            if (a.Variable != null) { throw new ErrorSql(40000, "SET @variable = column = ... is not supported by the SQL Server stand-in."); }
            string col = Comillas(a.Column.MultiPartIdentifier.Identifiers.Last().Value);
            sb.Append(col).Append(" = ");
            string op = OperadorCompuesto(a.AssignmentKind);
            if (op != null) { sb.Append(col).Append(' ').Append(op).Append(" (").Append(Texto(a.NewValue)).Append(")"); }
            else { sb.Append(Texto(a.NewValue)); }
        }

        /// <summary>The operator of SET col += x, -=, *=, /= (null for a plain =).</summary>
        static string OperadorCompuesto(AssignmentKind k)
        {
            switch (k)
            {
                case AssignmentKind.AddEquals: return "+";
                case AssignmentKind.SubtractEquals: return "-";
                case AssignmentKind.MultiplyEquals: return "*";
                case AssignmentKind.DivideEquals: return "/";
                default: return null;
            }
        }

        /// <summary>Name of the target as it stands in the FROM clause (an alias or the table), when it is there.</summary>
        static TableReference BuscarDestino(IList<TableReference> refs, NamedTableReference destino)
        {
            string buscado = destino.SchemaObject.BaseIdentifier.Value;
            foreach (var r in refs)
            {
                var t = BuscarDestino(r, buscado, destino.SchemaObject.SchemaIdentifier == null && destino.Alias == null);
                if (t != null) { return t; }
            }
            return null;
        }

        static TableReference BuscarDestino(TableReference r, string buscado, bool puedeSerAlias)
        {
            switch (r)
            {
                case NamedTableReference t:
                    if (puedeSerAlias && t.Alias != null && t.Alias.Value.Equals(buscado, StringComparison.OrdinalIgnoreCase)) { return t; }
                    if (t.Alias == null && t.SchemaObject.BaseIdentifier.Value.Equals(buscado, StringComparison.OrdinalIgnoreCase)) { return t; }
                    if (t.SchemaObject.BaseIdentifier.Value.Equals(buscado, StringComparison.OrdinalIgnoreCase)) { return t; }
                    return null;
                case JoinTableReference j: return BuscarDestino(j.FirstTableReference, buscado, puedeSerAlias) ?? BuscarDestino(j.SecondTableReference, buscado, puedeSerAlias);
                case JoinParenthesisTableReference p: return BuscarDestino(p.Join, buscado, puedeSerAlias);
                default: return null;
            }
        }

        void EscribirUpdate(UpdateSpecification up, StringBuilder sb)
        {
            if (up.OutputClause != null || up.OutputIntoClause != null) { throw new ErrorSql(40000, "OUTPUT is not supported by the SQL Server stand-in."); }
            var destino = up.Target as NamedTableReference;
            if (destino == null) { throw new ErrorSql(40000, "UPDATE of this target is not supported by the SQL Server stand-in."); }
            var enFrom = up.FromClause == null ? null : BuscarDestino(up.FromClause.TableReferences, destino) as NamedTableReference;
            var anterior = ambito;
            ambito = ArmarAmbito(up.FromClause, anterior);
            if (up.FromClause == null) { AgregarFuentes(destino, ambito); }
            try
            {
                string where = up.WhereClause?.SearchCondition != null ? Texto(up.WhereClause.SearchCondition) : null;
                if (up.WhereClause != null && up.WhereClause.Cursor != null) { throw new ErrorSql(40000, "WHERE CURRENT OF is not supported by the SQL Server stand-in."); }
                if (enFrom == null)
                {
                    string sets = string.Join(", ", up.SetClauses.Select(Texto));
                    sb.Append("UPDATE ").Append(ej.NombreTablaSqlite(destino.SchemaObject));
                    if (destino.Alias != null) { sb.Append(" AS ").Append(Comillas(destino.Alias.Value)); }
                    sb.Append(" SET ").Append(sets);
                    if (up.FromClause != null) { sb.Append(" FROM ").Append(string.Join(", ", up.FromClause.TableReferences.Select(Texto))); }
                    if (where != null) { sb.Append(" WHERE ").Append(where); }
                }
                else
                {
                    // UPDATE a SET ... FROM T a JOIN ...: each value is taken from the FROM row of the target row's rowid.
                    string aliasFrom = Comillas(enFrom.Alias?.Value ?? enFrom.SchemaObject.BaseIdentifier.Value);
                    string from = string.Join(", ", up.FromClause.TableReferences.Select(Texto));
                    string fila = " FROM " + from + " WHERE " + aliasFrom + ".rowid = \"__destino\".rowid" + (where != null ? " AND (" + where + ")" : "") + " LIMIT 1)";
                    var asignaciones = new List<string>();
                    foreach (var sc in up.SetClauses)
                    {
                        var asg = sc as AssignmentSetClause;
                        if (asg == null || asg.Column == null) { throw new ErrorSql(40000, "This SET form of UPDATE ... FROM is not supported by the SQL Server stand-in."); }
                        string col = Comillas(asg.Column.MultiPartIdentifier.Identifiers.Last().Value);
                        string valor = Texto(asg.NewValue), op = OperadorCompuesto(asg.AssignmentKind);
                        if (op != null) { valor = aliasFrom + "." + col + " " + op + " (" + valor + ")"; }
                        asignaciones.Add(col + " = (SELECT " + valor + fila);
                    }
                    sb.Append("UPDATE ").Append(ej.NombreTablaSqlite(enFrom.SchemaObject)).Append(" AS \"__destino\" SET ").Append(string.Join(", ", asignaciones))
                      .Append(" WHERE \"__destino\".rowid IN (SELECT ").Append(aliasFrom).Append(".rowid FROM ").Append(from);
                    if (where != null) { sb.Append(" WHERE ").Append(where); }
                    sb.Append(")");
                }
                if (up.TopRowFilter != null) { throw new ErrorSql(40000, "UPDATE TOP is not supported by the SQL Server stand-in."); }
            }
            finally { ambito = anterior; }
        }

        void EscribirDelete(DeleteSpecification de, StringBuilder sb)
        {
            if (de.OutputClause != null || de.OutputIntoClause != null) { throw new ErrorSql(40000, "OUTPUT is not supported by the SQL Server stand-in."); }
            var destino = de.Target as NamedTableReference;
            if (destino == null) { throw new ErrorSql(40000, "DELETE of this target is not supported by the SQL Server stand-in."); }
            var anterior = ambito;
            ambito = ArmarAmbito(de.FromClause, anterior);
            if (de.FromClause == null) { AgregarFuentes(destino, ambito); }
            try
            {
                string where = de.WhereClause?.SearchCondition != null ? Texto(de.WhereClause.SearchCondition) : null;
                var enFrom = de.FromClause == null ? null : BuscarDestino(de.FromClause.TableReferences, destino) as NamedTableReference;
                var tabla = enFrom ?? destino;
                sb.Append("DELETE FROM ").Append(ej.NombreTablaSqlite(tabla.SchemaObject));
                if (de.FromClause == null && de.TopRowFilter == null)
                {
                    if (destino.Alias != null) { sb.Append(" AS ").Append(Comillas(destino.Alias.Value)); }
                    if (where != null) { sb.Append(" WHERE ").Append(where); }
                    return;
                }
                string alias = tabla.Alias?.Value ?? tabla.SchemaObject.BaseIdentifier.Value;
                string from = de.FromClause != null ? string.Join(", ", de.FromClause.TableReferences.Select(Texto)) : Texto(destino);
                sb.Append(" WHERE rowid IN (SELECT ").Append(Comillas(alias)).Append(".rowid FROM ").Append(from);
                if (where != null) { sb.Append(" WHERE ").Append(where); }
                if (de.TopRowFilter != null) { sb.Append(" LIMIT (").Append(Texto(de.TopRowFilter.Expression)).Append(")"); }
                sb.Append(")");
            }
            finally { ambito = anterior; }
        }

        // ------------------------------------------------------------------ type inference

        AmbitoConsulta ArmarAmbito(FromClause from, AmbitoConsulta padre)
        {
            var a = new AmbitoConsulta { Padre = padre };
            if (from != null) { foreach (var r in from.TableReferences) { AgregarFuentes(r, a); } }
            return a;
        }

        void AgregarFuentes(TableReference r, AmbitoConsulta a)
        {
            switch (r)
            {
                case NamedTableReference t:
                    {
                        string nombre = t.SchemaObject.BaseIdentifier.Value;
                        List<Columna> cols;
                        if (t.SchemaObject.SchemaIdentifier == null && t.SchemaObject.DatabaseIdentifier == null && ctes.TryGetValue(nombre, out cols)) { }
                        else { cols = ej.ColumnasDe(t.SchemaObject); }
                        a.Fuentes.Add(new FuenteTabla { Alias = t.Alias?.Value ?? nombre, Nombre = nombre, Columnas = cols });
                        break;
                    }
                case QueryDerivedTable d:
                    {
                        var cols = InferirColumnas(d.QueryExpression, a.Padre);
                        if (cols != null && d.Columns.Count == cols.Count) { for (int i = 0; i < cols.Count; i++) { cols[i] = new Columna(d.Columns[i].Value, cols[i].Tipo); } }
                        a.Fuentes.Add(new FuenteTabla { Alias = d.Alias?.Value, Columnas = cols });
                        break;
                    }
                case VariableTableReference vt:
                    {
                        var t = ej.Temporal(vt.Variable.Name.ToLowerInvariant());
                        a.Fuentes.Add(new FuenteTabla { Alias = vt.Alias?.Value ?? vt.Variable.Name, Nombre = vt.Variable.Name, Columnas = t });
                        break;
                    }
                case JoinTableReference j: AgregarFuentes(j.FirstTableReference, a); AgregarFuentes(j.SecondTableReference, a); break;
                case JoinParenthesisTableReference p: AgregarFuentes(p.Join, a); break;
                case TableReferenceWithAlias o: a.Fuentes.Add(new FuenteTabla { Alias = o.Alias?.Value }); break;
            }
        }

        /// <summary>Names and types of the columns a query returns (null when they cannot be told from the text).</summary>
        public List<Columna> InferirColumnas(QueryExpression q, AmbitoConsulta padre)
        {
            switch (q)
            {
                case QueryParenthesisExpression p: return InferirColumnas(p.QueryExpression, padre);
                case BinaryQueryExpression b:
                    {
                        var c1 = InferirColumnas(b.FirstQueryExpression, padre); var c2 = InferirColumnas(b.SecondQueryExpression, padre);
                        return c1 == null || c2 == null || c1.Count != c2.Count ? c1 : c1.Select((c, i) => new Columna(c.Nombre, TipoSql.Unir(c.Tipo, c2[i].Tipo))).ToList();
                    }
                case QuerySpecification s:
                    {
                        var anterior = ambito;
                        ambito = ArmarAmbito(s.FromClause, padre);
                        try
                        {
                            var cols = new List<Columna>();
                            foreach (var e in s.SelectElements)
                            {
                                switch (e)
                                {
                                    case SelectStarExpression st:
                                        string calificador = st.Qualifier?.Identifiers.Last().Value;
                                        foreach (var f in ambito.Fuentes)
                                        {
                                            if (calificador != null && !calificador.Equals(f.Alias, StringComparison.OrdinalIgnoreCase)) { continue; }
                                            if (f.Columnas == null) { return null; }
                                            cols.AddRange(f.Columnas);
                                        }
                                        break;
                                    case SelectScalarExpression sc:
                                        string nombre = sc.ColumnName?.Value ?? (sc.Expression is ColumnReferenceExpression cr && cr.MultiPartIdentifier != null ? cr.MultiPartIdentifier.Identifiers.Last().Value : "");
                                        TipoSql tipo = InferirTipo(sc.Expression);
                                        if (tipo == null && q == s && s.ForClause is XmlForClause) { tipo = TipoSql.NVarCharMax; }
                                        cols.Add(new Columna(nombre, tipo));
                                        break;
                                    default: return null;
                                }
                            }
                            return cols;
                        }
                        finally { ambito = anterior; }
                    }
                default: return null;
            }
        }

        Columna BuscarColumna(MultiPartIdentifier mpi)
        {
            var ids = mpi.Identifiers;
            string col = ids.Last().Value;
            string calificador = ids.Count > 1 ? ids[ids.Count - 2].Value : null;
            for (var a = ambito; a != null; a = a.Padre)
            {
                foreach (var f in a.Fuentes)
                {
                    if (calificador != null && !calificador.Equals(f.Alias, StringComparison.OrdinalIgnoreCase) && !calificador.Equals(f.Nombre, StringComparison.OrdinalIgnoreCase)) { continue; }
                    var c = f.Columnas?.FirstOrDefault(x => x.Nombre.Equals(col, StringComparison.OrdinalIgnoreCase));
                    if (c != null) { return c; }
                }
            }
            return null;
        }

        static int Rango(TipoSql t)
        {
            switch (t.Nombre)
            {
                case "tinyint": return 1; case "smallint": return 2; case "int": return 3; case "bigint": return 4;
                case "decimal": case "numeric": return 5; case "real": return 6; case "float": return 7;
                case "datetime": case "smalldatetime": case "datetime2": case "date": return 8;
                default: return t.EsTexto ? 0 : 3;
            }
        }

        public TipoSql InferirTipo(ScalarExpression e)
        {
            switch (e)
            {
                case null: return null;
                case ColumnReferenceExpression c: return c.MultiPartIdentifier == null ? null : BuscarColumna(c.MultiPartIdentifier)?.Tipo;
                case IntegerLiteral il: { long v; return long.TryParse(il.Value, out v) && (v > int.MaxValue || v < int.MinValue) ? TipoSql.BigInt : TipoSql.Int; }
                case NumericLiteral nl:
                    {
                        string s = nl.Value.TrimStart('-');
                        int punto = s.IndexOf('.');
                        int escala = punto < 0 ? 0 : s.Length - punto - 1;
                        return new TipoSql("numeric", 0, Math.Max(s.Replace(".", "").Length, escala + 1), escala);
                    }
                case RealLiteral _: return TipoSql.Float;
                case MoneyLiteral _: return new TipoSql("money");
                case StringLiteral sl: return new TipoSql(sl.IsNational ? "nvarchar" : "varchar", Math.Max(1, sl.Value.Length));
                case BinaryLiteral _: return TipoSql.VarBinaryMax;
                case NullLiteral _: return null;
                case VariableReference v: return ej.TipoVariable(v.Name);
                case GlobalVariableExpression g:
                    switch (g.Name.ToLowerInvariant()) { case "@@identity": return TipoSql.Decimal38; case "@@version": case "@@servername": return TipoSql.Nombre128; default: return TipoSql.Int; }
                case CastCall cc: return TipoSql.Desde(cc.DataType);
                case ConvertCall cv: return TipoSql.Desde(cv.DataType);
                case TryCastCall tc: return TipoSql.Desde(tc.DataType);
                case TryConvertCall tv: return TipoSql.Desde(tv.DataType);
                case ParenthesisExpression p: return InferirTipo(p.Expression);
                case UnaryExpression u: return InferirTipo(u.Expression);
                case ScalarSubquery sq: { var cols = InferirColumnas(sq.QueryExpression, ambito); return cols != null && cols.Count > 0 ? cols[0].Tipo : null; }
                case SearchedCaseExpression sc: return sc.WhenClauses.Select(w => InferirTipo(w.ThenExpression)).FirstOrDefault(t => t != null) ?? InferirTipo(sc.ElseExpression);
                case SimpleCaseExpression sc2: return sc2.WhenClauses.Select(w => InferirTipo(w.ThenExpression)).FirstOrDefault(t => t != null) ?? InferirTipo(sc2.ElseExpression);
                case IIfCall ii: return InferirTipo(ii.ThenExpression) ?? InferirTipo(ii.ElseExpression);
                case CoalesceExpression co: return co.Expressions.Select(InferirTipo).FirstOrDefault(t => t != null);
                case NullIfExpression ni: return InferirTipo(ni.FirstExpression);
                case LeftFunctionCall lf: return InferirTipo(lf.Parameters[0]) ?? TipoSql.NVarCharMax;
                case RightFunctionCall rf: return InferirTipo(rf.Parameters[0]) ?? TipoSql.NVarCharMax;
                case ParameterlessCall pc: return pc.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp ? TipoSql.DateTime : TipoSql.Nombre128;
                case BinaryExpression b:
                    {
                        var ti = InferirTipo(b.FirstExpression); var td = InferirTipo(b.SecondExpression);
                        if (ti == null || td == null) { return ti ?? td; }
                        if (ti.EsTexto && td.EsTexto) { return new TipoSql(ti.Nombre == "nvarchar" || td.Nombre == "nvarchar" ? "nvarchar" : "varchar", ti.Longitud < 0 || td.Longitud < 0 ? -1 : Math.Min(8000, ti.Longitud + td.Longitud)); }
                        if (ti.Familia == Familia.Decimal && td.Familia == Familia.Decimal)
                        {
                            return new TipoSql("decimal", 0, 38, Math.Max(ti.Escala, td.Escala) + (b.BinaryExpressionType == BinaryExpressionType.Multiply ? Math.Min(ti.Escala, td.Escala) : 0));
                        }
                        var t = Rango(ti) >= Rango(td) ? ti : td;
                        if (t.Familia == Familia.Decimal) { return new TipoSql("decimal", 0, 38, t.Escala); }
                        return t.EsTexto ? TipoSql.Int : t;
                    }
                case FunctionCall f: return TipoFuncion(f);
                default: return null;
            }
        }

        TipoSql TipoFuncion(FunctionCall f)
        {
            var ps = f.Parameters;
            Func<int, TipoSql> arg = i => i < ps.Count ? InferirTipo(ps[i]) : null;
            switch (f.FunctionName.Value.ToLowerInvariant())
            {
                case "count": case "len": case "datalength": case "charindex": case "patindex": case "datediff": case "datepart":
                case "year": case "month": case "day": case "isnumeric": case "isdate": case "ascii": case "unicode": case "sign":
                case "rank": case "dense_rank": case "ntile": case "object_id": case "error_number": case "error_severity": case "error_state": case "error_line": case "db_id":
                    return f.FunctionName.Value.Equals("sign", StringComparison.OrdinalIgnoreCase) ? arg(0) ?? TipoSql.Int : TipoSql.Int;
                case "count_big": case "row_number": case "datediff_big": return TipoSql.BigInt;
                case "getdate": case "getutcdate": case "datefromparts": return TipoSql.DateTime;
                case "sysdatetime": case "sysutcdatetime": return new TipoSql("datetime2");
                case "eomonth": return new TipoSql("date");
                case "newid": case "newsequentialid": return TipoSql.Guid;
                case "scope_identity": case "ident_current": return TipoSql.Decimal38;
                case "sum":
                    {
                        var t = arg(0);
                        if (t == null) { return null; }
                        if (t.Familia == Familia.Decimal) { return new TipoSql("decimal", 0, 38, t.Escala); }
                        if (t.Nombre == "tinyint" || t.Nombre == "smallint" || t.Nombre == "bit") { return TipoSql.Int; }
                        return t;
                    }
                case "avg":
                    {
                        var t = arg(0);
                        if (t != null && t.Familia == Familia.Decimal) { return new TipoSql("decimal", 0, 38, Math.Max((int)t.Escala, 6)); }
                        return t != null && (t.Nombre == "tinyint" || t.Nombre == "smallint") ? TipoSql.Int : t;
                    }
                case "min": case "max": case "isnull": case "abs": case "round": case "floor": case "ceiling": case "dateadd": case "first_value": case "last_value": case "lag": case "lead":
                    return arg(f.FunctionName.Value.Equals("dateadd", StringComparison.OrdinalIgnoreCase) ? 2 : 0);
                case "power": case "sqrt": case "square": case "log": case "log10": case "exp": case "pi": case "rand": return TipoSql.Float;
                case "upper": case "lower": case "ltrim": case "rtrim": case "trim": case "replace": case "substring": case "reverse": case "stuff":
                    { var t = arg(0); return t != null && t.EsTexto ? t : TipoSql.NVarCharMax; }
                case "replicate": case "space": case "str": case "format": case "concat": case "concat_ws": case "string_agg": case "datename":
                case "char": case "nchar": case "quotename": case "db_name": case "user_name": case "suser_sname": case "suser_name": case "host_name": case "app_name":
                case "error_message": case "error_procedure":
                    return TipoSql.NVarCharMax;
                case "serverproperty": return TipoSql.NVarCharMax;
                default: return null;
            }
        }
    }
}

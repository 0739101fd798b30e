// Stand-in for SQL Server (stubs/SqlServer): runs T-SQL statements of a batch or of a stored procedure body against
// the session's SQLite connection: queries and DML through the Traductor, DDL into SQLite plus the catalog, and the
// procedural statements (DECLARE, SET, IF/ELSE, WHILE, BEGIN/END, TRY/CATCH, RETURN, EXEC, transactions) here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStub
{
    sealed class Variable
    {
        public TipoSql Tipo;
        public object Valor;
        public Variable(TipoSql tipo, object valor) { Tipo = tipo; Valor = valor; }
    }

    sealed class ArgumentoProc
    {
        public string Nombre;
        public object Valor;
        public TipoSql Tipo;
        public bool Salida;
        public bool PorDefecto;
    }

    sealed class Ejecutor
    {
        enum Flujo { Normal, Retorno, Salir, Continuar }

        readonly Sesion s;
        readonly RespuestaTds r;
        readonly Dictionary<string, Variable> vars = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
        readonly byte tokenDone;
        readonly string procedimiento;
        public int ValorRetorno;

        public Ejecutor(Sesion sesion, RespuestaTds respuesta, bool enProcedimiento, string procedimiento = null)
        {
            s = sesion; r = respuesta;
            tokenDone = (byte)(enProcedimiento ? 0xFF : 0xFD);
            this.procedimiento = procedimiento;
        }

        public void Declarar(string nombre, TipoSql tipo, object valor)
        {
            vars[nombre.ToLowerInvariant()] = new Variable(tipo, valor == null ? null : tipo.AValorNet(valor));
        }

        public object ValorDe(string nombre) { Variable v; return vars.TryGetValue(nombre, out v) ? v.Valor : null; }

        // ------------------------------------------------------------------ members the Traductor asks for

        public long FilasAfectadas { get { return s.FilasAfectadas; } }
        public long? UltimaIdentidad { get { return s.UltimaIdentidad; } }
        public int Transacciones { get { return s.Transacciones; } }
        public int Spid { get { return s.Spid; } }
        public string NombreBase { get { return s.Base.Nombre; } }

        public TipoSql TipoVariable(string nombre)
        {
            Variable v;
            return vars.TryGetValue(nombre, out v) ? v.Tipo : null;
        }

        public string DatoError(string que)
        {
            var e = s.ErrorActual;
            switch (que)
            {
                case "error_number0": return s.UltimoError.ToString(CultureInfo.InvariantCulture);
                case "error_message": return e == null ? "NULL" : Traductor.Literal(e.Message);
                case "error_number": return e == null ? "NULL" : e.Numero.ToString(CultureInfo.InvariantCulture);
                case "error_severity": return e == null ? "NULL" : e.Clase.ToString(CultureInfo.InvariantCulture);
                case "error_state": return e == null ? "NULL" : e.Estado.ToString(CultureInfo.InvariantCulture);
                case "error_line": return e == null ? "NULL" : e.Linea.ToString(CultureInfo.InvariantCulture);
                default: return e == null ? "NULL" : Traductor.Literal(e.Procedimiento);
            }
        }

        /// <summary>The database and SQLite schema a (possibly three- or four-part) name points to.</summary>
        public BaseDatos Resolver(SchemaObjectName n, out string esquema)
        {
            string bd = n.DatabaseIdentifier?.Value;
            if (n.ServerIdentifier != null)
            {
                string destino;
                if (!s.Servidor.ServidoresVinculados.TryGetValue(n.ServerIdentifier.Value, out destino))
                {
                    throw new ErrorSql(7202, "Could not find server '" + n.ServerIdentifier.Value + "' in sys.servers. Verify that the correct server name was specified.");
                }
                bd = destino;
            }
            return s.Adjuntar(bd, out esquema);
        }

        public string NombreTablaSqlite(SchemaObjectName n)
        {
            string nombre = n.BaseIdentifier.Value;
            if (nombre.StartsWith("#")) { return Traductor.Comillas(nombre); }
            string esquema;
            Resolver(n, out esquema);
            return esquema == "main" ? Traductor.Comillas(nombre) : esquema + "." + Traductor.Comillas(nombre);
        }

        public List<Columna> ColumnasDe(SchemaObjectName n)
        {
            string nombre = n.BaseIdentifier.Value;
            string esq = n.SchemaIdentifier?.Value;
            if (esq != null && (esq.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase) || esq.Equals("sys", StringComparison.OrdinalIgnoreCase)))
            {
                return VistasSistema.Columnas(esq, nombre);
            }
            var t = Tabla(n);
            if (t == null) { return null; }
            if (t.Columnas.Any(c => c.Tipo == null)) { return null; }
            return t.Columnas.Select(c => new Columna(c.Nombre, c.Tipo)).ToList();
        }

        /// <summary>The catalog entry of a table or view: a temporary table of the session, or one of the database named.</summary>
        TablaInfo Tabla(SchemaObjectName n)
        {
            string nombre = n.BaseIdentifier.Value;
            if (nombre.StartsWith("#") || nombre.StartsWith("@")) { return s.BuscarTemporal(nombre); }
            string esquema;
            return Resolver(n, out esquema).BuscarTabla(s.Conexion, esquema, nombre);
        }

        public List<Columna> Temporal(string nombre)
        {
            var t = s.BuscarTemporal(nombre);
            return t == null || t.Columnas.Any(c => c.Tipo == null) ? null : t.Columnas.Select(c => new Columna(c.Nombre, c.Tipo)).ToList();
        }

        public string VistaSistema(string esquema, string nombre, string bd)
        {
            string esq;
            var baseDatos = s.Adjuntar(bd, out esq);
            return VistasSistema.Sql(esquema, nombre, baseDatos, s.Conexion, esq);
        }

        public string ObjectId(ScalarExpression e)
        {
            var nombre = Convert.ToString(Evaluar(e), CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(nombre)) { return "NULL"; }
            IList<ParseError> errores;
            var parser = new TSql160Parser(true);
            SchemaObjectName son;
            using (var tr = new System.IO.StringReader(nombre)) { son = parser.ParseSchemaObjectName(tr, out errores); }
            if (son == null || errores.Count > 0)
            {
                // SQL Server takes an unquoted part with other characters as the name it spells (OBJECT_ID('dbo.Tabla-1')).
                var citado = string.Join(".", nombre.Split('.').Select(p => p.StartsWith("[") ? p : "[" + p.Replace("]", "]]") + "]"));
                using (var tr = new System.IO.StringReader(citado)) { son = parser.ParseSchemaObjectName(tr, out errores); }
            }
            if (son == null || errores.Count > 0) { return "NULL"; }
            string b = son.BaseIdentifier.Value;
            if (b.StartsWith("#")) { return s.BuscarTemporal(b) != null ? VistasSistema.IdObjeto(b).ToString(CultureInfo.InvariantCulture) : "NULL"; }
            string esquema;
            var bd = Resolver(son, out esquema);
            bool existe = bd.BuscarTabla(s.Conexion, esquema, b) != null || bd.BuscarProcedimiento(b) != null;
            return existe ? VistasSistema.IdObjeto(b).ToString(CultureInfo.InvariantCulture) : "NULL";
        }

        public string IdentidadActual(ScalarExpression e)
        {
            var nombre = Convert.ToString(Evaluar(e), CultureInfo.InvariantCulture);
            var v = Consultar("SELECT seq FROM sqlite_sequence WHERE name = @p0 COLLATE NOCASE", nombre);
            return v == null ? "NULL" : Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        // ------------------------------------------------------------------ SQLite access

        object Consultar(string sql, params object[] valores)
        {
            using (var cmd = new SqliteCommand(sql, s.Conexion))
            {
                for (int i = 0; i < valores.Length; i++) { cmd.Parameters.AddWithValue("@p" + i, valores[i] ?? DBNull.Value); }
                var v = cmd.ExecuteScalar();
                return v is DBNull ? null : v;
            }
        }

        SqliteCommand Comando(string sql, Traductor tr)
        {
            if (s.Servidor.Detallado) { Console.Error.WriteLine("  sqlite> " + sql.Replace("\r", " ").Replace("\n", " ")); }
            var cmd = new SqliteCommand(sql, s.Conexion) { CommandTimeout = 60 };
            foreach (var n in tr.Variables)
            {
                Variable v;
                if (!vars.TryGetValue(n, out v)) { throw new ErrorSql(137, "Must declare the scalar variable \"" + n + "\"."); }
                cmd.Parameters.AddWithValue(n, TipoSql.ASqlite(v.Valor));
            }
            return cmd;
        }

        /// <summary>Value of an expression, evaluated by SQLite with the variables in scope (raw SQLite value).</summary>
        public object Evaluar(ScalarExpression e)
        {
            switch (e)
            {
                case null: return null;
                case VariableReference v: { Variable x; if (vars.TryGetValue(v.Name, out x)) { return x.Valor; } break; }
                case NullLiteral _: return null;
            }
            var tr = new Traductor(this);
            string sql = "SELECT " + tr.Render(e);
            using (var cmd = Comando(sql, tr)) { return Sqlite(() => { var v = cmd.ExecuteScalar(); return v is DBNull ? null : v; }); }
        }

        bool EvaluarCondicion(BooleanExpression b)
        {
            var tr = new Traductor(this);
            string sql = "SELECT CASE WHEN " + tr.Render(b) + " THEN 1 ELSE 0 END";
            using (var cmd = Comando(sql, tr)) { return Sqlite(() => Convert.ToInt64(cmd.ExecuteScalar())) == 1; }
        }

        T Sqlite<T>(Func<T> f)
        {
            try { return f(); }
            catch (SqliteException ex) { throw Errores.Traducir(ex); }
        }

        int NoConsulta(string sql, Traductor tr)
        {
            using (var cmd = Comando(sql, tr)) { return Sqlite(() => cmd.ExecuteNonQuery()); }
        }

        void Done(ushort comando, long filas, bool cuenta = true)
        {
            ushort estado = RespuestaTds.DoneMas;
            if (cuenta && !s.NoCount) { estado |= RespuestaTds.DoneCuenta; }
            if (s.Transacciones > 0) { estado |= RespuestaTds.DoneEnTransaccion; }
            r.Done(tokenDone, estado, comando, cuenta && !s.NoCount ? filas : 0);
        }

        // ------------------------------------------------------------------ statements

        /// <summary>Runs the statements of a batch; an error goes to the client as an ERROR token and ends the batch.</summary>
        public void EjecutarLote(IList<TSqlStatement> sentencias)
        {
            try { EjecutarLista(sentencias); }
            catch (ErrorSql e)
            {
                if (e.Linea == 0) { e.Linea = 1; }
                s.UltimoError = e.Numero;
                r.Error(e);
                r.Done(tokenDone, (ushort)(RespuestaTds.DoneMas | RespuestaTds.DoneError), 0, 0);
            }
        }

        Flujo EjecutarLista(IList<TSqlStatement> sentencias)
        {
            foreach (var st in sentencias)
            {
                var f = EjecutarSentencia(st);
                if (f != Flujo.Normal) { return f; }
            }
            return Flujo.Normal;
        }

        Flujo EjecutarSentencia(TSqlStatement st)
        {
            try
            {
                var f = Ejecutar(st);
                s.UltimoError = 0;
                return f;
            }
            catch (ErrorSql e)
            {
                if (e.Linea == 0) { e.Linea = st.StartLine; e.Procedimiento = procedimiento ?? ""; }
                throw;
            }
        }

        Flujo Ejecutar(TSqlStatement st)
        {
            if (s.Servidor.Detallado) { Console.Error.WriteLine("  t-sql> " + st.GetType().Name); }
            switch (st)
            {
                case SelectStatement sel: Seleccionar(sel); return Flujo.Normal;
                case InsertStatement _: case UpdateStatement _: case DeleteStatement _: Modificar((DataModificationStatement)st); return Flujo.Normal;
                case DeclareVariableStatement dv:
                    foreach (var d in dv.Declarations)
                    {
                        var tipo = TipoSql.Desde(d.DataType);
                        vars[d.VariableName.Value.ToLowerInvariant()] = new Variable(tipo, null);
                        if (d.Value != null) { Asignar(d.VariableName.Value, Evaluar(d.Value)); }
                    }
                    return Flujo.Normal;
                case DeclareTableVariableStatement dt: CrearTabla(dt.Body.VariableName.Value.ToLowerInvariant(), dt.Body.Definition, true); return Flujo.Normal;
                case SetVariableStatement sv: AsignarSet(sv); return Flujo.Normal;
                case IfStatement i:
                    if (EvaluarCondicion(i.Predicate)) { return EjecutarSentencia(i.ThenStatement); }
                    return i.ElseStatement != null ? EjecutarSentencia(i.ElseStatement) : Flujo.Normal;
                case WhileStatement w:
                    while (EvaluarCondicion(w.Predicate))
                    {
                        var f = EjecutarSentencia(w.Statement);
                        if (f == Flujo.Salir) { break; }
                        if (f == Flujo.Retorno) { return f; }
                    }
                    return Flujo.Normal;
                case BreakStatement _: return Flujo.Salir;
                case ContinueStatement _: return Flujo.Continuar;
                case BeginEndBlockStatement b: return EjecutarLista(b.StatementList.Statements);
                case TryCatchStatement tc:
                    try { return EjecutarLista(tc.TryStatements.Statements); }
                    catch (ErrorSql e)
                    {
                        var anterior = s.ErrorActual;
                        s.ErrorActual = e;
                        try { return EjecutarLista(tc.CatchStatements.Statements); }
                        finally { s.ErrorActual = anterior; }
                    }
                case ReturnStatement ret:
                    if (ret.Expression != null) { ValorRetorno = Convert.ToInt32(TipoSql.Int.AValorNet(Evaluar(ret.Expression))); }
                    return Flujo.Retorno;
                case PrintStatement p:
                    r.Mensaje(false, 0, 1, 0, TipoSql.ATexto(Evaluar(p.Expression) ?? ""), procedimiento, p.StartLine);
                    return Flujo.Normal;
                case RaiseErrorStatement re:
                    {
                        string msg = TipoSql.ATexto(Evaluar(re.FirstParameter) ?? "");
                        var args = re.OptionalParameters.Select(Evaluar).ToArray();
                        msg = FormatoRaiserror(msg, args);
                        int clase = Convert.ToInt32(TipoSql.Int.AValorNet(Evaluar(re.SecondParameter)));
                        int estado = Convert.ToInt32(TipoSql.Int.AValorNet(Evaluar(re.ThirdParameter)));
                        if (clase <= 10) { r.Mensaje(false, 50000, (byte)estado, (byte)clase, msg, procedimiento, re.StartLine); return Flujo.Normal; }
                        throw new ErrorSql(50000, msg, (byte)clase, (byte)estado);
                    }
                case ThrowStatement th:
                    if (th.ErrorNumber == null)
                    {
                        if (s.ErrorActual == null) { throw new ErrorSql(10704, "To rethrow an error, a THROW statement must be used inside a CATCH block."); }
                        throw s.ErrorActual;
                    }
                    throw new ErrorSql(Convert.ToInt32(TipoSql.Int.AValorNet(Evaluar(th.ErrorNumber))), TipoSql.ATexto(Evaluar(th.Message) ?? ""), 16,
                        (byte)Convert.ToInt32(TipoSql.Int.AValorNet(Evaluar(th.State))));
                case ExecuteStatement ex: Exec(ex.ExecuteSpecification); return Flujo.Normal;
                case BeginTransactionStatement _: Transaccion.Comenzar(s, r); return Flujo.Normal;
                case CommitTransactionStatement _: Transaccion.Confirmar(s, r); return Flujo.Normal;
                case RollbackTransactionStatement rb: Transaccion.Deshacer(s, r, rb.Name?.Value); return Flujo.Normal;
                case SaveTransactionStatement sa: Transaccion.Guardar(s, sa.Name?.Value); return Flujo.Normal;
                case PredicateSetStatement ps:
                    if ((ps.Options & SetOptions.NoCount) != 0) { s.NoCount = ps.IsOn; }
                    return Flujo.Normal;
                case SetIdentityInsertStatement si:
                    {
                        string clave = ClaveTabla(si.Table);
                        if (si.IsOn) { s.IdentidadExplicita = clave; }
                        else if (clave.Equals(s.IdentidadExplicita, StringComparison.OrdinalIgnoreCase)) { s.IdentidadExplicita = null; }
                        return Flujo.Normal;
                    }
                case SetTransactionIsolationLevelStatement _: case SetCommandStatement _:
                case SetStatisticsStatement _: case SetRowCountStatement _: case SetErrorLevelStatement _: case SetOffsetsStatement _:
                case CreateSchemaStatement _: case GrantStatement _: case DenyStatement _: case RevokeStatement _: case CreateUserStatement _:
                case CreateLoginStatement _: case AlterDatabaseStatement _: case CreateStatisticsStatement _: case UpdateStatisticsStatement _:
                case CheckpointStatement _: case DbccStatement _: case CreateTypeStatement _:
                    return Flujo.Normal;
                case UseStatement u: s.CambiarBase(u.DatabaseName.Value, r); return Flujo.Normal;
                case CreateDatabaseStatement cd: s.Servidor.ObtenerBase(cd.DatabaseName.Value); return Flujo.Normal;
                case CreateTableStatement ct:
                    {
                        string nombre = ct.SchemaObjectName.BaseIdentifier.Value;
                        if (nombre.StartsWith("#")) { CrearTabla(nombre, ct.Definition, true); }
                        else
                        {
                            string esquema;
                            var bd = Resolver(ct.SchemaObjectName, out esquema);
                            CrearTabla(nombre, ct.Definition, false, bd, esquema);
                        }
                        Done(RespuestaTds.CmdOtro, 0, false);
                        return Flujo.Normal;
                    }
                case AlterTableStatement at: AlterarTabla(at); return Flujo.Normal;
                case DropTableStatement dt:
                    foreach (var o in dt.Objects) { BorrarObjeto(o, "TABLE", dt.IsIfExists); }
                    return Flujo.Normal;
                case DropViewStatement dv2:
                    foreach (var o in dv2.Objects) { BorrarObjeto(o, "VIEW", dv2.IsIfExists); }
                    return Flujo.Normal;
                case TruncateTableStatement tt:
                    {
                        var tr = new Traductor(this);
                        string t = NombreTablaSqlite(tt.TableName);
                        NoConsulta("DELETE FROM " + t, tr);
                        string esq; Resolver(tt.TableName, out esq);
                        try { NoConsulta("DELETE FROM " + esq + ".sqlite_sequence WHERE name = " + Traductor.Literal(tt.TableName.BaseIdentifier.Value), tr); } catch (ErrorSql) { }
                        return Flujo.Normal;
                    }
                case CreateIndexStatement ci:
                    {
                        string esquema;
                        Resolver(ci.OnName, out esquema);
                        string tabla = ci.OnName.BaseIdentifier.Value;
                        string sql = "CREATE " + (ci.Unique ? "UNIQUE " : "") + "INDEX " + (esquema == "main" ? "" : esquema + ".")
                            + Traductor.Comillas(tabla + "_" + ci.Name.Value) + " ON " + Traductor.Comillas(tabla) + " ("
                            + string.Join(", ", ci.Columns.Select(c => Traductor.Comillas(c.Column.MultiPartIdentifier.Identifiers.Last().Value) + (c.SortOrder == SortOrder.Descending ? " DESC" : ""))) + ")";
                        NoConsulta(sql, new Traductor(this));
                        return Flujo.Normal;
                    }
                case DropIndexStatement di:
                    foreach (var c in di.DropIndexClauses.OfType<DropIndexClause>())
                    {
                        string esquema;
                        Resolver(c.Object, out esquema);
                        NoConsulta("DROP INDEX " + (di.IsIfExists ? "IF EXISTS " : "") + esquema + "." + Traductor.Comillas(c.Object.BaseIdentifier.Value + "_" + c.Index.Value), new Traductor(this));
                    }
                    return Flujo.Normal;
                case ViewStatementBody vb: CrearVista(vb); return Flujo.Normal;
                case ProcedureStatementBody pb:
                    {
                        string esquema;
                        var bd = Resolver(pb.ProcedureReference.Name, out esquema);
                        var sb = new StringBuilder();
                        for (int i = pb.FirstTokenIndex; i <= pb.LastTokenIndex; i++) { sb.Append(pb.ScriptTokenStream[i].Text); }
                        string nombre = pb.ProcedureReference.Name.BaseIdentifier.Value;
                        if (st is CreateProcedureStatement && bd.BuscarProcedimiento(nombre) != null)
                        {
                            throw new ErrorSql(2714, "There is already an object named '" + nombre + "' in the database.");
                        }
                        bd.GuardarProcedimiento(s.Conexion, esquema, nombre, sb.ToString());
                        return Flujo.Normal;
                    }
                case DropProcedureStatement dp:
                    foreach (var o in dp.Objects)
                    {
                        string esquema;
                        var bd = Resolver(o, out esquema);
                        if (!bd.BorrarProcedimiento(s.Conexion, esquema, o.BaseIdentifier.Value) && !dp.IsIfExists)
                        {
                            throw new ErrorSql(3701, "Cannot drop the procedure '" + o.BaseIdentifier.Value + "', because it does not exist or you do not have permission.");
                        }
                    }
                    return Flujo.Normal;
                default:
                    throw new ErrorSql(40000, "The SQL Server stand-in does not run " + st.GetType().Name + " statements.");
            }
        }

        static string FormatoRaiserror(string msg, object[] args)
        {
            int k = 0;
            return System.Text.RegularExpressions.Regex.Replace(msg, "%[-+ 0#]*\\d*(?:\\.\\d+)?(?:l|h|I64)?[disuxXo]", m => k < args.Length ? TipoSql.ATexto(args[k++] ?? "(null)") : m.Value);
        }

        void Asignar(string nombre, object valor)
        {
            Variable v;
            if (!vars.TryGetValue(nombre, out v)) { throw new ErrorSql(137, "Must declare the scalar variable \"" + nombre + "\"."); }
            v.Valor = v.Tipo.AValorNet(valor);
        }

        void AsignarSet(SetVariableStatement sv)
        {
            if (sv.Expression == null) { throw new ErrorSql(40000, "The SQL Server stand-in does not run cursors."); }
            object valor = Evaluar(sv.Expression);
            Variable v;
            if (!vars.TryGetValue(sv.Variable.Name, out v)) { throw new ErrorSql(137, "Must declare the scalar variable \"" + sv.Variable.Name + "\"."); }
            if (sv.AssignmentKind != AssignmentKind.Equals) { valor = Combinar(sv.AssignmentKind, v, valor); }
            v.Valor = v.Tipo.AValorNet(valor);
        }

        /// <summary>SET/SELECT @v += x and the like: the variable's value combined with x by SQLite.</summary>
        object Combinar(AssignmentKind k, Variable v, object valor)
        {
            using (var cmd = new SqliteCommand("SELECT @a " + Operador(k, v.Tipo.EsTexto) + " @b", s.Conexion))
            {
                cmd.Parameters.AddWithValue("@a", TipoSql.ASqlite(v.Valor));
                cmd.Parameters.AddWithValue("@b", valor ?? DBNull.Value);
                return Sqlite(() => cmd.ExecuteScalar());
            }
        }

        static string Operador(AssignmentKind k, bool texto)
        {
            switch (k)
            {
                case AssignmentKind.AddEquals: return texto ? "||" : "+";
                case AssignmentKind.SubtractEquals: return "-";
                case AssignmentKind.MultiplyEquals: return "*";
                case AssignmentKind.DivideEquals: return "/";
                case AssignmentKind.ModEquals: return "%";
                default: return "+";
            }
        }

        // ------------------------------------------------------------------ queries and DML

        void Seleccionar(SelectStatement sel)
        {
            var spec = sel.QueryExpression as QuerySpecification;
            var tr = new Traductor(this);
            if (spec != null && spec.SelectElements.Any(e => e is SelectSetVariable))
            {
                var asignaciones = spec.SelectElements.Cast<SelectSetVariable>().ToList();
                string sqlAsig = tr.Render(sel);
                long filas = 0;
                using (var cmd = Comando(sqlAsig, tr))
                using (var rd = Sqlite(() => cmd.ExecuteReader()))
                {
                    while (Sqlite(() => rd.Read()))
                    {
                        filas++;
                        for (int i = 0; i < asignaciones.Count; i++)
                        {
                            var a = asignaciones[i];
                            object valor = rd.IsDBNull(i) ? null : rd.GetValue(i);
                            if (a.AssignmentKind != AssignmentKind.Equals) { valor = Combinar(a.AssignmentKind, vars[a.Variable.Name], valor); }
                            Asignar(a.Variable.Name, valor);
                        }
                    }
                }
                s.FilasAfectadas = filas;
                Done(RespuestaTds.CmdSelect, filas);
                return;
            }
            if (sel.Into != null) { SeleccionarInto(sel, tr); return; }
            string sql = tr.Render(sel);
            var inferidas = tr.InferirColumnas(sel.QueryExpression, null);
            using (var cmd = Comando(sql, tr))
            {
                EnviarResultado(cmd, inferidas);
            }
        }

        void SeleccionarInto(SelectStatement sel, Traductor tr)
        {
            var destino = sel.Into;
            var sb = new StringBuilder();
            string nombre = destino.BaseIdentifier.Value;
            string cuerpo = tr.Render(sel.QueryExpression);
            int desde = cuerpo.IndexOf(" INTO ", StringComparison.OrdinalIgnoreCase);
            if (desde >= 0)
            {
                int fin = cuerpo.IndexOf(" FROM ", desde + 1, StringComparison.OrdinalIgnoreCase);
                cuerpo = cuerpo.Substring(0, desde) + (fin >= 0 ? cuerpo.Substring(fin) : "");
            }
            bool temporal = nombre.StartsWith("#");
            string sql = "CREATE " + (temporal ? "TEMP " : "") + "TABLE " + (temporal ? Traductor.Comillas(nombre) : NombreTablaSqlite(destino)) + " AS " + cuerpo;
            int filas = NoConsulta(sql, tr);
            var cols = tr.InferirColumnas(sel.QueryExpression, null);
            if (temporal)
            {
                s.GuardarTemporal(new TablaInfo { Nombre = nombre, Columnas = (cols ?? new List<Columna>()).Select(c => new ColumnaInfo { Nombre = c.Nombre, Tipo = c.Tipo }).ToList() });
            }
            else if (cols != null)
            {
                string esquema;
                var bd = Resolver(destino, out esquema);
                foreach (var c in cols.Where(c => c.Tipo != null)) { bd.GuardarTipo(s.Conexion, esquema, nombre, c.Nombre, c.Tipo); }
                bd.OlvidarTabla(nombre);
            }
            s.FilasAfectadas = Convert.ToInt64(Consultar("SELECT count(*) FROM " + (temporal ? Traductor.Comillas(nombre) : NombreTablaSqlite(destino))));
            Done(RespuestaTds.CmdSelect, s.FilasAfectadas);
        }

        /// <summary>Runs a query and writes COLMETADATA, the rows and DONE, with the types inferred or read from the values.</summary>
        void EnviarResultado(SqliteCommand cmd, List<Columna> inferidas)
        {
            var filas = new List<object[]>();
            Columna[] cols;
            using (var rd = Sqlite(() => cmd.ExecuteReader()))
            {
                int n = rd.FieldCount;
                cols = new Columna[n];
                var declarados = new string[n];
                for (int i = 0; i < n; i++)
                {
                    var inf = inferidas != null && inferidas.Count == n ? inferidas[i] : null;
                    string nombre = inf != null ? inf.Nombre : rd.GetName(i);
                    cols[i] = new Columna(nombre, inf?.Tipo);
                    try { declarados[i] = rd.GetDataTypeName(i); } catch (Exception) { declarados[i] = null; }
                }
                while (Sqlite(() => rd.Read()))
                {
                    var fila = new object[n];
                    for (int i = 0; i < n; i++) { fila[i] = rd.IsDBNull(i) ? null : rd.GetValue(i); }
                    filas.Add(fila);
                }
                for (int i = 0; i < n; i++)
                {
                    if (cols[i].Tipo != null) { continue; }
                    string d = declarados[i];
                    bool almacenado = d == null || d == "INTEGER" || d == "REAL" || d == "TEXT" || d == "BLOB" || d == "";
                    TipoSql t = null;
                    if (!almacenado) { try { t = TipoSql.Parse(d); } catch (Exception) { t = null; } }
                    cols[i].Tipo = t ?? TipoPorValores(filas, i);
                }
            }
            var valores = new List<object[]>(filas.Count);
            var largos = new int[cols.Length];
            foreach (var f in filas)
            {
                var v = new object[cols.Length];
                for (int i = 0; i < cols.Length; i++)
                {
                    v[i] = Convertir(cols[i].Tipo, f[i]);
                    if (v[i] is string texto) { largos[i] = Math.Max(largos[i], texto.Length); }
                    else if (v[i] is byte[] b) { largos[i] = Math.Max(largos[i], b.Length); }
                }
                valores.Add(v);
            }
            for (int i = 0; i < cols.Length; i++) { cols[i].Tipo = cols[i].Tipo.AjustarA(largos[i]); }
            r.ColMetadata(cols);
            foreach (var v in valores) { r.Fila(cols, v); }
            s.FilasAfectadas = filas.Count;
            Done(RespuestaTds.CmdSelect, filas.Count);
        }

        static object Convertir(TipoSql t, object v)
        {
            try { return t.AValorNet(v); }
            catch (ErrorSql) { throw; }
            catch (Exception)
            {
                throw new ErrorSql(245, "Conversion failed when converting the value '" + TipoSql.ATexto(v) + "' to data type " + t.Nombre + ".");
            }
        }

        static TipoSql TipoPorValores(List<object[]> filas, int i)
        {
            TipoSql t = null;
            foreach (var f in filas)
            {
                var v = f[i];
                if (v == null) { continue; }
                if (v is long l) { if (t == null || t == TipoSql.Int) { t = l > int.MaxValue || l < int.MinValue ? TipoSql.BigInt : TipoSql.Int; } }
                else if (v is double) { if (t == null || t == TipoSql.Int || t == TipoSql.BigInt) { t = TipoSql.Float; } }
                else if (v is byte[]) { return TipoSql.VarBinaryMax; }
                else { return TipoSql.NVarCharMax; }
            }
            return t ?? TipoSql.Int;
        }

        void Modificar(DataModificationStatement st)
        {
            if (st is InsertStatement i) { RevisarIdentidadExplicita(i.InsertSpecification); }
            var tr = new Traductor(this);
            string sql = tr.Render(st);
            int filas = NoConsulta(sql, tr);
            s.FilasAfectadas = filas;
            ushort cmd = RespuestaTds.CmdInsert;
            if (st is InsertStatement ins)
            {
                if (filas > 0 && TieneIdentidad(ins.InsertSpecification.Target)) { s.UltimaIdentidad = Convert.ToInt64(Consultar("SELECT last_insert_rowid()")); }
            }
            else { cmd = st is UpdateStatement ? RespuestaTds.CmdUpdate : RespuestaTds.CmdDelete; }
            Done(cmd, filas);
        }

        /// <summary>An INSERT without a column list leaves the identity column out, as SQL Server does: the other columns, or null.</summary>
        public List<string> ColumnasSinIdentidad(TableReference destino)
        {
            var info = destino is NamedTableReference t ? Tabla(t.SchemaObject) : null;
            return info != null && info.Columnas.Any(c => c.Identidad) ? info.Columnas.Where(c => !c.Identidad).Select(c => c.Nombre).ToList() : null;
        }

        string ClaveTabla(SchemaObjectName n)
        {
            string nombre = n.BaseIdentifier.Value, esquema;
            return nombre.StartsWith("#") ? nombre : Resolver(n, out esquema).Nombre + "." + nombre;
        }

        /// <summary>As SQL Server, refuses an explicit value for an identity column (error 544) unless SET IDENTITY_INSERT is on for the table.</summary>
        void RevisarIdentidadExplicita(InsertSpecification ins)
        {
            var t = ins.Target as NamedTableReference;
            var info = t == null ? null : Tabla(t.SchemaObject);
            var identidad = info?.Columnas.FirstOrDefault(c => c.Identidad);
            if (identidad == null || !ins.Columns.Any(c => c.MultiPartIdentifier.Identifiers.Last().Value.Equals(identidad.Nombre, StringComparison.OrdinalIgnoreCase))) { return; }
            if (ClaveTabla(t.SchemaObject).Equals(s.IdentidadExplicita, StringComparison.OrdinalIgnoreCase)) { return; }
            throw new ErrorSql(544, "Cannot insert explicit value for identity column in table '" + info.Nombre + "' when IDENTITY_INSERT is set to OFF.");
        }

        bool TieneIdentidad(TableReference destino)
        {
            var info = destino is VariableTableReference vt ? s.BuscarTemporal(vt.Variable.Name.ToLowerInvariant())
                : destino is NamedTableReference t ? Tabla(t.SchemaObject) : null;
            return info != null && info.Columnas.Any(c => c.Identidad);
        }

        // ------------------------------------------------------------------ DDL

        void CrearTabla(string nombre, TableDefinition def, bool temporal, BaseDatos bd = null, string esquema = "main")
        {
            var tr = new Traductor(this);
            var partes = new List<string>();
            var info = new TablaInfo { Nombre = nombre };
            var pk = def.TableConstraints.OfType<UniqueConstraintDefinition>().FirstOrDefault(u => u.IsPrimaryKey);
            string identidad = null;
            var defectos = def.TableConstraints.OfType<DefaultConstraintDefinition>().Where(d => d.Column != null)
                .ToDictionary(d => d.Column.Value, d => d.Expression, StringComparer.OrdinalIgnoreCase);
            var semillas = new List<string>();
            foreach (var c in def.ColumnDefinitions)
            {
                string col = c.ColumnIdentifier.Value;
                var sb = new StringBuilder(Traductor.Comillas(col)).Append(' ');
                if (c.ComputedColumnExpression != null)
                {
                    sb.Append("AS (").Append(tr.Render(c.ComputedColumnExpression)).Append(")");
                    partes.Add(sb.ToString());
                    info.Columnas.Add(new ColumnaInfo { Nombre = col, Tipo = new Traductor(this).InferirTipo(c.ComputedColumnExpression) });
                    continue;
                }
                var tipo = TipoSql.Desde(c.DataType);
                bool nulable = !c.Constraints.OfType<NullableConstraintDefinition>().Any(n => !n.Nullable);
                bool esPk = c.Constraints.OfType<UniqueConstraintDefinition>().Any(u => u.IsPrimaryKey);
                if (c.IdentityOptions != null)
                {
                    identidad = col;
                    sb.Append("INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL");
                    if (c.IdentityOptions.IdentitySeed != null)
                    {
                        long semilla = Convert.ToInt64(TipoSql.BigInt.AValorNet(Evaluar(c.IdentityOptions.IdentitySeed)));
                        if (semilla != 1) { semillas.Add("INSERT INTO " + esquema + ".sqlite_sequence (name, seq) VALUES (" + Traductor.Literal(nombre) + ", " + (semilla - 1) + ")"); }
                    }
                }
                else
                {
                    sb.Append(tipo.Declaracion);
                    if (esPk && pk == null) { sb.Append(" PRIMARY KEY"); }
                    if (!nulable || esPk) { sb.Append(" NOT NULL"); }
                    if (c.Constraints.OfType<UniqueConstraintDefinition>().Any(u => !u.IsPrimaryKey)) { sb.Append(" UNIQUE"); }
                    ScalarExpression defecto = c.DefaultConstraint?.Expression;
                    if (defecto == null) { defectos.TryGetValue(col, out defecto); }
                    if (defecto != null) { sb.Append(" DEFAULT (").Append(new Traductor(this).Render(defecto)).Append(")"); }
                    if (tipo.EsTexto) { sb.Append(" COLLATE NOCASE"); }
                    if (tipo.Nombre == "datetime") { sb.Append(" CHECK (tsql_rangodatetime(").Append(Traductor.Comillas(col)).Append("))"); }
                }
                partes.Add(sb.ToString());
                info.Columnas.Add(new ColumnaInfo { Nombre = col, Tipo = tipo, Nulable = nulable && !esPk && c.IdentityOptions == null, Identidad = c.IdentityOptions != null });
            }
            foreach (var u in def.TableConstraints.OfType<UniqueConstraintDefinition>())
            {
                var cols = u.Columns.Select(x => x.Column.MultiPartIdentifier.Identifiers.Last().Value).ToList();
                if (identidad != null && cols.Count == 1 && cols[0].Equals(identidad, StringComparison.OrdinalIgnoreCase)) { continue; }
                partes.Add((u.IsPrimaryKey && identidad == null ? "PRIMARY KEY (" : "UNIQUE (") + string.Join(", ", cols.Select(Traductor.Comillas)) + ")");
            }
            string sql = "CREATE " + (temporal ? "TEMP " : "") + "TABLE " + (temporal ? "" : esquema == "main" ? "" : esquema + ".") + Traductor.Comillas(nombre)
                + " (" + string.Join(", ", partes) + ")";
            if (temporal) { NoConsulta("DROP TABLE IF EXISTS temp." + Traductor.Comillas(nombre), tr); }
            NoConsulta(sql, tr);
            foreach (var sem in semillas) { NoConsulta(sem, tr); }
            if (temporal) { s.GuardarTemporal(info); return; }
            bd.BorrarTipos(s.Conexion, esquema, nombre);
            foreach (var c in info.Columnas.Where(c => c.Identidad)) { bd.GuardarTipo(s.Conexion, esquema, nombre, c.Nombre, c.Tipo); }
            bd.OlvidarTabla(nombre);
        }

        void AlterarTabla(AlterTableStatement at)
        {
            string esquema;
            var bd = Resolver(at.SchemaObjectName, out esquema);
            string nombre = at.SchemaObjectName.BaseIdentifier.Value;
            string tabla = NombreTablaSqlite(at.SchemaObjectName);
            var tr = new Traductor(this);
            switch (at)
            {
                case AlterTableAddTableElementStatement add:
                    foreach (var c in add.Definition.ColumnDefinitions)
                    {
                        var tipo = TipoSql.Desde(c.DataType);
                        var sb = new StringBuilder("ALTER TABLE ").Append(tabla).Append(" ADD COLUMN ").Append(Traductor.Comillas(c.ColumnIdentifier.Value)).Append(' ').Append(tipo.Declaracion);
                        bool nulable = !c.Constraints.OfType<NullableConstraintDefinition>().Any(n => !n.Nullable);
                        if (c.DefaultConstraint != null)
                        {
                            sb.Append(" DEFAULT (").Append(new Traductor(this).Render(c.DefaultConstraint.Expression)).Append(")");
                            if (!nulable) { sb.Append(" NOT NULL"); }
                        }
                        if (tipo.EsTexto) { sb.Append(" COLLATE NOCASE"); }
                        if (tipo.Nombre == "datetime") { sb.Append(" CHECK (tsql_rangodatetime(").Append(Traductor.Comillas(c.ColumnIdentifier.Value)).Append("))"); }
                        NoConsulta(sb.ToString(), tr);
                    }
                    break;
                case AlterTableAlterColumnStatement alt:
                    if (alt.DataType != null) { bd.GuardarTipo(s.Conexion, esquema, nombre, alt.ColumnIdentifier.Value, TipoSql.Desde(alt.DataType)); }
                    break;
                case AlterTableDropTableElementStatement drop:
                    foreach (var e in drop.AlterTableDropTableElements.Where(e => e.TableElementType == TableElementType.Column))
                    {
                        NoConsulta("ALTER TABLE " + tabla + " DROP COLUMN " + Traductor.Comillas(e.Name.Value), tr);
                    }
                    break;
                case AlterTableConstraintModificationStatement _: break;
                default: throw new ErrorSql(40000, "The SQL Server stand-in does not run " + at.GetType().Name + " statements.");
            }
            bd.OlvidarTabla(nombre);
        }

        void BorrarObjeto(SchemaObjectName o, string clase, bool siExiste)
        {
            string nombre = o.BaseIdentifier.Value;
            var tr = new Traductor(this);
            if (nombre.StartsWith("#"))
            {
                if (s.BuscarTemporal(nombre) == null && !siExiste) { throw new ErrorSql(3701, "Cannot drop the table '" + nombre + "', because it does not exist or you do not have permission."); }
                NoConsulta("DROP TABLE IF EXISTS temp." + Traductor.Comillas(nombre), tr);
                s.BorrarTemporal(nombre);
                return;
            }
            string esquema;
            var bd = Resolver(o, out esquema);
            if (bd.BuscarTabla(s.Conexion, esquema, nombre) == null)
            {
                if (siExiste) { return; }
                throw new ErrorSql(3701, "Cannot drop the " + clase.ToLowerInvariant() + " '" + nombre + "', because it does not exist or you do not have permission.");
            }
            NoConsulta("DROP " + clase + " " + NombreTablaSqlite(o), tr);
            bd.BorrarTipos(s.Conexion, esquema, nombre);
        }

        void CrearVista(ViewStatementBody vb)
        {
            string esquema;
            var bd = Resolver(vb.SchemaObjectName, out esquema);
            string nombre = vb.SchemaObjectName.BaseIdentifier.Value;
            var tr = new Traductor(this);
            string cuerpo = tr.Render(vb.SelectStatement);
            var cols = tr.InferirColumnas(vb.SelectStatement.QueryExpression, null);
            if (!(vb is CreateViewStatement) && bd.BuscarTabla(s.Conexion, esquema, nombre) != null)
            {
                NoConsulta("DROP VIEW " + NombreTablaSqlite(vb.SchemaObjectName), tr);
            }
            string columnas = vb.Columns.Count > 0 ? " (" + string.Join(", ", vb.Columns.Select(c => Traductor.Comillas(c.Value))) + ")" : "";
            NoConsulta("CREATE VIEW " + NombreTablaSqlite(vb.SchemaObjectName) + columnas + " AS " + cuerpo, tr);
            bd.BorrarTipos(s.Conexion, esquema, nombre);
            if (cols != null)
            {
                for (int i = 0; i < cols.Count; i++)
                {
                    string col = vb.Columns.Count == cols.Count ? vb.Columns[i].Value : cols[i].Nombre;
                    if (cols[i].Tipo != null && col.Length > 0) { bd.GuardarTipo(s.Conexion, esquema, nombre, col, cols[i].Tipo); }
                }
            }
            bd.OlvidarTabla(nombre);
        }

        // ------------------------------------------------------------------ EXEC and stored procedures

        void Exec(ExecuteSpecification spec)
        {
            if (spec.ExecutableEntity is ExecutableStringList cadenas)
            {
                string sql = string.Concat(cadenas.Strings.Select(x => TipoSql.ATexto(Evaluar(x) ?? "")));
                EjecutarDinamico(sql, new List<ArgumentoProc>(), null);
                return;
            }
            var pr = spec.ExecutableEntity as ExecutableProcedureReference;
            if (pr == null || pr.ProcedureReference.ProcedureReference == null) { throw new ErrorSql(40000, "The SQL Server stand-in does not run this EXEC form."); }
            var nombre = pr.ProcedureReference.ProcedureReference.Name;
            var args = new List<ArgumentoProc>();
            foreach (var p in pr.Parameters)
            {
                var a = new ArgumentoProc { Nombre = p.Variable?.Name, Salida = p.IsOutput };
                if (p.ParameterValue is DefaultLiteral) { a.PorDefecto = true; }
                else
                {
                    a.Valor = Evaluar(p.ParameterValue);
                    a.Tipo = p.ParameterValue is VariableReference vr ? TipoVariable(vr.Name) : null;
                }
                args.Add(a);
            }
            Dictionary<string, object> salidas;
            int estado;
            if (nombre.BaseIdentifier.Value.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                var sql = TipoSql.ATexto(args.Count > 0 ? args[0].Valor : "");
                var defs = args.Count > 1 ? TipoSql.ATexto(args[1].Valor) : null;
                salidas = new Dictionary<string, object>();
                foreach (var kv in EjecutarDinamico(sql, args.Skip(2).ToList(), defs)) { salidas[(int.Parse(kv.Key) + 2).ToString(CultureInfo.InvariantCulture)] = kv.Value; }
                estado = 0;
            }
            else if (ProcedimientoDeSistema(nombre.BaseIdentifier.Value, args))
            {
                salidas = new Dictionary<string, object>();
                estado = 0;
            }
            else
            {
                estado = LlamarProcedimiento(s, r, nombre, args, out salidas);
            }
            for (int i = 0; i < pr.Parameters.Count; i++)
            {
                var p = pr.Parameters[i];
                if (p.IsOutput && p.ParameterValue is VariableReference vr && salidas.ContainsKey(i.ToString(CultureInfo.InvariantCulture)))
                {
                    Asignar(vr.Name, salidas[i.ToString(CultureInfo.InvariantCulture)]);
                }
            }
            if (spec.Variable != null) { Asignar(spec.Variable.Name, estado); }
        }

        /// <summary>System procedures a schema script calls: sp_rename runs, the server/metadata settings are accepted and ignored.</summary>
        bool ProcedimientoDeSistema(string nombre, List<ArgumentoProc> args)
        {
            switch (nombre.ToLowerInvariant())
            {
                case "sp_addextendedproperty": case "sp_dropextendedproperty": case "sp_updateextendedproperty": case "sp_configure":
                case "sp_serveroption": case "sp_addlinkedserver": case "sp_addlinkedsrvlogin": case "sp_dropserver": case "sp_dboption":
                    return true;
                case "sp_rename":
                    {
                        string viejo = TipoSql.ATexto(args[0].Valor), nuevo = TipoSql.ATexto(args[1].Valor);
                        string tipo = args.Count > 2 && args[2].Valor != null ? TipoSql.ATexto(args[2].Valor).ToUpperInvariant() : "OBJECT";
                        var partes = viejo.Replace("[", "").Replace("]", "").Split('.');
                        var tr = new Traductor(this);
                        if (tipo == "COLUMN")
                        {
                            string tabla = partes[partes.Length - 2];
                            NoConsulta("ALTER TABLE " + Traductor.Comillas(tabla) + " RENAME COLUMN " + Traductor.Comillas(partes[partes.Length - 1]) + " TO " + Traductor.Comillas(nuevo), tr);
                            s.Base.OlvidarTabla(tabla);
                            NoConsulta("UPDATE __tsql_tipos SET columna = " + Traductor.Literal(nuevo) + " WHERE tabla = " + Traductor.Literal(tabla) + " AND columna = " + Traductor.Literal(partes[partes.Length - 1]), tr);
                        }
                        else if (tipo == "OBJECT")
                        {
                            string tabla = partes[partes.Length - 1];
                            NoConsulta("ALTER TABLE " + Traductor.Comillas(tabla) + " RENAME TO " + Traductor.Comillas(nuevo), tr);
                            NoConsulta("UPDATE __tsql_tipos SET tabla = " + Traductor.Literal(nuevo) + " WHERE tabla = " + Traductor.Literal(tabla), tr);
                            s.Base.OlvidarTabla(tabla);
                        }
                        return true;
                    }
                default: return false;
            }
        }

        /// <summary>sp_executesql and EXEC('...'): runs a batch with its own parameters; returns the output values by argument index.</summary>
        public Dictionary<string, object> EjecutarDinamico(string sql, List<ArgumentoProc> args, string definiciones)
        {
            var hijo = new Ejecutor(s, r, true, procedimiento);
            var salidas = new Dictionary<string, object>();
            var nombres = new List<string>();
            if (!string.IsNullOrWhiteSpace(definiciones))
            {
                IList<ParseError> errores;
                var script = (TSqlScript)Traductor.Parsear("DECLARE " + System.Text.RegularExpressions.Regex.Replace(definiciones, @"\b(OUTPUT|OUT)\b", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase), out errores);
                if (errores.Count > 0) { throw new ErrorSql(102, "Incorrect syntax in the parameter list of sp_executesql: " + errores[0].Message); }
                foreach (var d in ((DeclareVariableStatement)script.Batches[0].Statements[0]).Declarations)
                {
                    hijo.Declarar(d.VariableName.Value, TipoSql.Desde(d.DataType), null);
                    nombres.Add(d.VariableName.Value);
                }
            }
            for (int i = 0; i < args.Count; i++)
            {
                string n = args[i].Nombre ?? (i < nombres.Count ? nombres[i] : null);
                if (n == null) { throw new ErrorSql(8178, "The parameterized query expects more parameter definitions than were supplied."); }
                if (hijo.TipoVariable(n) == null) { hijo.Declarar(n, args[i].Tipo ?? TipoPorValor(args[i].Valor), null); }
                hijo.Asignar(n, args[i].Valor);
            }
            var lote = Parsear(sql);
            hijo.EjecutarLista(lote);
            for (int i = 0; i < args.Count; i++)
            {
                if (args[i].Salida) { salidas[i.ToString(CultureInfo.InvariantCulture)] = hijo.ValorDe(args[i].Nombre ?? nombres[i]); }
            }
            return salidas;
        }

        static TipoSql TipoPorValor(object v)
        {
            switch (v)
            {
                case null: return TipoSql.NVarCharMax;
                case long _: return TipoSql.BigInt;
                case int _: return TipoSql.Int;
                case double _: return TipoSql.Float;
                case decimal _: return new TipoSql("decimal", 0, 38, 10);
                case bool _: return TipoSql.Bit;
                case DateTime _: return TipoSql.DateTime;
                case Guid _: return TipoSql.Guid;
                case byte[] _: return TipoSql.VarBinaryMax;
                default: return TipoSql.NVarCharMax;
            }
        }

        public static IList<TSqlStatement> Parsear(string sql)
        {
            IList<ParseError> errores;
            var script = (TSqlScript)Traductor.Parsear(sql, out errores);
            if (errores.Count > 0)
            {
                var e = errores[0];
                throw new ErrorSql(102, "Incorrect syntax near line " + e.Line + ", column " + e.Column + ": " + e.Message, 15) { Linea = e.Line };
            }
            return script.Batches.SelectMany(b => b.Statements).ToList();
        }

        /// <summary>Runs a stored procedure; output values come back by argument index; returns the RETURN value.</summary>
        public static int LlamarProcedimiento(Sesion s, RespuestaTds r, SchemaObjectName nombre, List<ArgumentoProc> args, out Dictionary<string, object> salidas)
        {
            string esquema;
            var bd = new Ejecutor(s, r, true).Resolver(nombre, out esquema);
            string n = nombre.BaseIdentifier.Value;
            var p = bd.BuscarProcedimiento(n);
            if (p == null) { throw new ErrorSql(2812, "Could not find stored procedure '" + n + "'."); }
            var hijo = new Ejecutor(s, r, true, p.Nombre);
            var parametros = p.Cuerpo.Parameters;
            var usados = new bool[args.Count];
            var indice = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < parametros.Count; i++)
            {
                var par = parametros[i];
                string pn = par.VariableName.Value;
                var tipo = TipoSql.Desde(par.DataType);
                int k = args.FindIndex(a => a.Nombre != null && a.Nombre.Equals(pn, StringComparison.OrdinalIgnoreCase));
                if (k < 0 && i < args.Count && args[i].Nombre == null) { k = i; }
                if (k >= 0 && k < args.Count) { usados[k] = true; indice[pn] = k; }
                if (k >= 0 && !args[k].PorDefecto) { hijo.Declarar(pn, tipo, args[k].Valor); }
                else if (par.Value != null) { hijo.Declarar(pn, tipo, null); hijo.Asignar(pn, hijo.Evaluar(par.Value)); }
                else if (par.Modifier == ParameterModifier.Output && k >= 0) { hijo.Declarar(pn, tipo, null); }
                else { throw new ErrorSql(201, "Procedure or function '" + p.Nombre + "' expects parameter '" + pn + "', which was not supplied.", 16, 4) { Procedimiento = p.Nombre }; }
            }
            for (int k = 0; k < args.Count; k++)
            {
                if (!usados[k] && args[k].Nombre != null)
                {
                    throw new ErrorSql(8145, args[k].Nombre + " is not a parameter for procedure " + p.Nombre + ".", 16, 1) { Procedimiento = p.Nombre };
                }
                if (!usados[k]) { throw new ErrorSql(8144, "Procedure or function " + p.Nombre + " has too many arguments specified.", 16, 2) { Procedimiento = p.Nombre }; }
            }
            bool noCount = s.NoCount;
            try
            {
                hijo.EjecutarLista(p.Cuerpo.StatementList?.Statements ?? new List<TSqlStatement>());
            }
            finally { s.NoCount = noCount; }
            salidas = new Dictionary<string, object>();
            foreach (var kv in indice)
            {
                if (args[kv.Value].Salida) { salidas[kv.Value.ToString(CultureInfo.InvariantCulture)] = hijo.ValorDe(kv.Key); }
            }
            return hijo.ValorRetorno;
        }
    }
}

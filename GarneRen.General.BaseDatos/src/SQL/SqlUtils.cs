/*
 * Maps plain objects onto SQL Server tables through Dapper. It reads each object's properties and
 * their SqlAttribute settings through ObjetoUtils, builds CREATE TABLE, ALTER TABLE, INSERT,
 * UPDATE, DELETE and SELECT text from them, and binds values as parameters named after the
 * properties. The table name comes from an argument or, when that is null, from
 * ObjetoUtils.ObtenerNombre. Before writing, Insertar and Modificar call CrearColumnasWebUtils to
 * add audit columns, then fill those columns from the static user id and ProyectoOrigen held in
 * SesionUtilidades. Most methods log failures through LogsUtils and return 0, false or null
 * instead of throwing. A stored procedure result can also be exported as an Excel workbook.
 */
using Dapper;
using GarneRen.General.Entidades.Excel;
using System.Linq;
using GarneRen.General.Entidades.WebService;
using GarneRen.General.Entidades.SQL;
using GarneRen.General.Entidades.Atributos.SQL;
using GarneRen.General.Entidades.Objeto;
using GarneRen.General.Sesion;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using GarneRen.General.Entidades.WebService.Enums;

namespace GarneRen.General.BaseDatos.SQL
{
    /// <summary>
    /// Every database statement here runs on a new SqlConnection created for that statement. No
    /// transaction spans two calls, so a schema change and the write that follows it are separate
    /// units of work.
    /// </summary>
    public static class SqlUtils
    {
        /// <summary>
        /// Creates the table when it is absent, or adds any missing columns when it already exists.
        /// Only properties whose CLR type ObtenerTipoSQL recognises become columns. Errors are
        /// logged and never reach the caller.
        /// </summary>
        public static void CrearTabla(object Objeto, string ConnectionString, string NombreTabla = null)
        {
            try
            {
                // The same property list drives both the CREATE branch and the add-missing-columns
                // branch, so both see columns in the same order.
                List<InformacionPropiedad> propiedades = ObjetoUtils.ObtenerPropiedades(Objeto);

                // A caller-supplied name overrides the object's own name for the whole operation.
                if (NombreTabla == null)
                {
                    NombreTabla = ObjetoUtils.ObtenerNombre(Objeto);
                }

                bool ExisteTabla = false;
                using (IDbConnection conn = new SqlConnection(ConnectionString))
                {
                    // ExisteTabla matches on TABLE_NAME alone, so a table of that name in any
                    // schema counts as existing.
                    if (SqlUtils.ExisteTabla(NombreTabla, ConnectionString))
                    {
                        ExisteTabla = true;
                    }
                }

                if (!ExisteTabla)
                {
                    // The table name and the column names are concatenated into the statement
                    // text; only values elsewhere go through parameters.
                    string sql = "CREATE TABLE " + NombreTabla + "(";

                    bool PrimeraIteracion = true;
                    foreach (InformacionPropiedad propiedad in propiedades)
                    {
                        // This is null when the property carries no SqlAttribute, and every later
                        // use checks for that.
                        SqlAttribute atrSql = (SqlAttribute)ObjetoUtils.ObtenerAtributo<SqlAttribute>(propiedad);

                        int? Tamaño = null;
                        if (atrSql != null)
                        {
                            Tamaño = atrSql.Tamaño;
                        }

                        string colName = propiedad.Nombre;

                        // This first call acts as a filter. It returns null for any CLR type
                        // outside int, string, DateTime, bool, double and their nullable forms.
                        // Such properties are skipped even when their attribute names a TipoSQL.
                        // For example, a List<int> property produces no column.
                        string attrSQL = ObtenerTipoSQL(propiedad, null, null, null, Tamaño);
                        if (attrSQL != null)
                        {
                            // The comma goes before every column except the first, so skipped
                            // properties never leave a stray separator.
                            if (PrimeraIteracion)
                            {
                                PrimeraIteracion = false;
                            }
                            else
                            {
                                sql = sql + ",";
                            }

                            sql = sql + colName;

                            if (atrSql != null)
                            {
                                SqlAttribute atr = atrSql;
                                if (atr != null)
                                {
                                    // An explicit TipoSQL on the attribute overrides the CLR type.
                                    // On this path a null PermiteNULL becomes NOT NULL. For
                                    // example, TipoSQL SQLStringMax with Tamaño 50 on a string
                                    // property yields "nvarchar(50) NOT NULL", not the NULL
                                    // default a string would get from its CLR type.
                                    if (atr.TipoSQL != null)
                                    {
                                        attrSQL = ObtenerTipoSQL(atr.TipoSQL.Value, atr.PermiteNULL, atr.PK, atr.Identidad, atr.Tamaño);
                                    }
                                    else
                                    {
                                        // The CLR type is kept, but the attribute's nullability,
                                        // primary key and identity flags replace the defaults.
                                        // Tamaño only changes the result for string columns.
                                        attrSQL = ObtenerTipoSQL(propiedad, atr.PermiteNULL, atr.PK, atr.Identidad, Tamaño);
                                    }
                                }
                            }

                            // Without an attribute, the definition from the first call stands. For
                            // example, an int? property gives "int NULL" and a string gives
                            // "nvarchar(max) NULL".
                            sql = sql + " " + attrSQL;
                        }
                    }

                    // If no property maps, the column list stays empty, the server raises an
                    // error, and the catch below logs it.
                    sql = sql + ");";

                    using (IDbConnection conn = new SqlConnection(ConnectionString))
                    {
                        // Query is used to run DDL here, and its result is discarded.
                        conn.Query(sql);
                    }
                }
                else
                {
                    // On an existing table the work is additive only. Columns are added but never
                    // altered or dropped, even when a property's type or attributes change.
                    foreach (InformacionPropiedad propiedad in propiedades)
                    {
                        bool? existeCol = SqlUtils.ExisteColumna(NombreTabla, propiedad.Nombre, ConnectionString);
                        // ExisteColumna returns null when its check fails. Comparing with false
                        // means a failed check never leads to an ALTER TABLE.
                        if (existeCol == false)
                        {
                            SqlAttribute atrSql = (SqlAttribute)ObjetoUtils.ObtenerAtributo<SqlAttribute>(propiedad);

                            int? Tamaño = null;
                            if (atrSql != null)
                            {
                                Tamaño = atrSql.Tamaño;
                            }

                            string colName = propiedad.Nombre;

                            string attSQL = ObtenerTipoSQL(propiedad, null, null, null, Tamaño);
                            if (attSQL != null)
                            {
                                if (atrSql != null)
                                {
                                    SqlAttribute atr = atrSql;
                                    if (atr != null)
                                    {
                                        if (atr.TipoSQL != null)
                                        {
                                            attSQL = ObtenerTipoSQL(atr.TipoSQL.Value, atr.PermiteNULL, atr.PK, atr.Identidad, atr.Tamaño);
                                        }
                                        else
                                        {
                                            attSQL = ObtenerTipoSQL(propiedad, atr.PermiteNULL, atr.PK, atr.Identidad, Tamaño);
                                        }
                                    }
                                }

                                // The full definition string, including NULL or NOT NULL, DEFAULT,
                                // IDENTITY and PRIMARY KEY, is passed as TipoColumna, so
                                // CrearColumna appends it as-is after the column name.
                                CrearColumna(NombreTabla, colName, ConnectionString, null, attSQL);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The caller receives no signal of failure; the only trace is the log entry.
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
            }
        }

        /// <summary>
        /// Counts rows in INFORMATION_SCHEMA.TABLES whose name matches, in any schema. The name is
        /// bound as a parameter here. There is no try, so connection or query errors propagate to
        /// the caller.
        /// </summary>
        public static bool ExisteTabla(string NombreTabla, string ConnectionString)
        {
            using (IDbConnection conn = new System.Data.SqlClient.SqlConnection(ConnectionString))
            {
                var cantidad = "SELECT count(*) FROM INFORMATION_SCHEMA.TABLES WHERE  TABLE_NAME = @NombreTabla";
                var p = new { NombreTabla = NombreTabla };

                int cant = conn.Query<int>(cantidad, p).FirstOrDefault();

                if (cant > 0)
                {
                    return true;
                }

                return false;
            }
        }
        
        /// <summary>
        /// Deletes every row of the table. Either an object or a non-blank table name is required.
        /// With LimpiarConTope set, a table holding more than 10 rows is left untouched and false
        /// is returned. For example, 11 rows returns false, while 10 rows are deleted and true is
        /// returned.
        /// </summary>
        public static bool LimpiarTabla(string ConnectionString, object Objeto = null, string NombreTabla = null, bool LimpiarConTope = true)
        {
            try
            {
                if (Objeto != null || (NombreTabla != null && NombreTabla.Trim() != ""))
                {
                    if (NombreTabla == null)
                    {
                        NombreTabla = ObjetoUtils.ObtenerNombre(Objeto);
                    }

                    string sql = "";                    
                    if (LimpiarConTope)
                    {
                        // This counts with no filters, so the whole table is counted.
                        // SeleccionarCantidad returns 0 on error, and in that case the guard lets
                        // the delete go ahead.
                        int cant = SeleccionarCantidad(ConnectionString, null, null, NombreTabla);
                        if(cant > 10)
                        {
                            return false;
                        }
                    }

                    // The statement has no WHERE clause by design: the purpose is to empty the
                    // table.
                    sql = "delete from " + NombreTabla;

                    using (IDbConnection conn = new SqlConnection(ConnectionString))
                    {
                        // Objeto is handed to Dapper as the parameter source even though the
                        // statement has no placeholders.
                        conn.Query<int>(sql, Objeto);
                    }

                    return true;
                }

                // Returned when neither an object nor a usable table name was given.
                return false;
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Inserta el objeto; con IdentityInsert devuelve el ID (identidad) generado por la inserción, si no 0.
        /// </summary>
        public static int Insertar(object Objeto, string ConnectionString, bool IdentityInsert)
        {
            // Delegates to the full overload with every option at its default: no existence check,
            // no table creation, and the user id taken from the session.
            int ID = Insertar(Objeto, ConnectionString);

            // The identity is still generated and fetched either way; the flag only decides
            // whether the caller sees it.
            return IdentityInsert ? ID : 0;
        }

        /// <summary>
        /// Inserts the object and returns the new identity value. It can instead return the
        /// existing row's ID, or 0. Optional steps run in this order: create the table, resolve the
        /// user, look for an existing row, add audit columns, insert. Any exception is logged and
        /// turned into 0.
        /// </summary>
        public static int Insertar(object Objeto, string ConnectionString, string NombreTabla = null, bool? ChequearExiste = null, bool? ActualizarSiExiste = null, bool? CrearTablaSiNoExiste = null, bool ModificarSoloSiCambia = false, int? UserId = null)
        {
            try
            {
                // The check and the creation use the object's own name from ObtenerNombre, not the
                // NombreTabla argument.
                if (CrearTablaSiNoExiste == true)
                {
                    if (!SqlUtils.ExisteTabla(ObjetoUtils.ObtenerNombre(Objeto), ConnectionString))
                    {
                        SqlUtils.CrearTabla(Objeto, ConnectionString);
                    }
                }

                // The user id is resolved in this order: the explicit argument, then the static
                // UserIdLogueado, then the MetodoObtenerUserIdLogueado delegate. If all three are
                // null, the audit user column is left out.
                if (UserId == null)
                {
                    if (SesionUtilidades.UserIdLogueado != null)
                    {
                        UserId = SesionUtilidades.UserIdLogueado;
                    }
                    else if (SesionUtilidades.MetodoObtenerUserIdLogueado != null)
                    {
                        UserId = SesionUtilidades.MetodoObtenerUserIdLogueado();
                    }
                }


                object ObjetoExiste = null;
                // The existence lookup runs only when one of the two flags asks for it; otherwise
                // the code always inserts.
                if (ChequearExiste == true || ActualizarSiExiste == true)
                {
                    ObjetoExiste = SqlUtils.ExisteObtener(Objeto, ConnectionString, NombreTabla);
                }

                // ExisteObtener also returns null when its query fails, so a failed lookup falls
                // through to a plain insert.
                if (ObjetoExiste == null)
                {
                    List<InformacionPropiedad> propiedades = ObjetoUtils.ObtenerPropiedades(Objeto);

                    if (NombreTabla == null)
                    {
                        NombreTabla = ObjetoUtils.ObtenerNombre(Objeto);
                    }

                    try
                    {
                        // Audit columns are ensured before the INSERT because the statement below
                        // may name them. Any failure here is ignored, and the insert is still
                        // attempted.
                        CrearColumnasWebUtils(NombreTabla, ConnectionString);
                    }
                    catch (Exception ex)
                    {

                    }

                    string sql = "insert into " + NombreTabla + "(";

                    List<InformacionPropiedad> propsAExportar = new List<InformacionPropiedad>();
                    bool PrimeraIteracion = true;
                    foreach (InformacionPropiedad propiedad in propiedades)
                    {
                        object atrSql = ObjetoUtils.ObtenerAtributo<SqlAttribute>(propiedad);
                        bool Insert = true;
                        string colName = propiedad.Nombre;

                        if (atrSql != null)
                        {
                            SqlAttribute atributo = (SqlAttribute)atrSql;
                            // An attribute can exclude a property with Insert = false, or map it
                            // to a different column through NombreColumna.
                            Insert = atributo.Insert;
                            if (atributo.NombreColumna != null && colName.Trim() != "")
                            {
                                colName = atributo.NombreColumna;
                            }
                        }

                        if (Insert)
                        {
                            // Only primitive types, value types (including structs such as
                            // decimal, Guid or enums) and strings are written. Nested objects and
                            // collections are skipped.
                            if (propiedad.Tipo.IsPrimitive || propiedad.Tipo.IsValueType || (propiedad.Tipo == typeof(string)))
                            {
                                Insert = true;
                            }
                            else
                            {
                                Insert = false;
                            }
                        }

                        if (Insert)
                        {
                            // The included properties are kept in the same order as the column
                            // list, so each VALUES entry lines up with its column.
                            propsAExportar.Add(propiedad);

                            if (PrimeraIteracion)
                            {
                                PrimeraIteracion = false;
                            }
                            else
                            {
                                sql = sql + ",";
                            }

                            sql = sql + colName;
                        }
                    }

                    // The audit user column is named only when a user id was resolved, which keeps
                    // the column and value lists the same length.
                    if (UserId != null)
                    {
                        sql = sql + ",WebUtils_Usuario_Creacion";
                    }

                    // A null or blank ProyectoOrigen leaves out both this column and its value
                    // below.
                    if (SesionUtilidades.ProyectoOrigen != null && SesionUtilidades.ProyectoOrigen.Trim() != "")
                    {
                        sql = sql + ",WebUtils_Aplicacion_Creacion";
                    }

                    sql = sql + ")values(";

                    PrimeraIteracion = true;
                    foreach (InformacionPropiedad propiedad in propsAExportar)
                    {
                        if (PrimeraIteracion)
                        {
                            PrimeraIteracion = false;
                        }
                        else
                        {
                            sql = sql + ",";
                        }

                        // Parameters are named after the property rather than the column, so
                        // Dapper binds them from Objeto even when NombreColumna renames the
                        // column.
                        sql = sql + "@" + propiedad.Nombre;
                    }

                    if (UserId != null)
                    {
                        // The integer user id is written into the statement as a literal, not as a
                        // parameter.
                        sql = sql + "," + UserId;
                    }

                    if (SesionUtilidades.ProyectoOrigen != null && SesionUtilidades.ProyectoOrigen.Trim() != "")
                    {
                        // ProyectoOrigen becomes a quoted literal with each single quote doubled.
                        // For example, a'b becomes 'a''b'.
                        sql = sql + ",'" + SesionUtilidades.ProyectoOrigen.Replace("'", "''") + "'";
                    }

                    sql = sql + ")";

                    using (IDbConnection conn = new SqlConnection(ConnectionString))
                    {
                        // SCOPE_IDENTITY returns the identity created by this INSERT in the same
                        // batch. On a table without an identity column it is NULL, so id is null
                        // and the method returns 0.
                        var id = conn.Query<int?>(sql + ";SELECT CAST(SCOPE_IDENTITY() as int)", Objeto, buffered:true).FirstOrDefault();
                        if(id != null)
                        {
                            return id.Value;
                        }
                        return 0;
                    }
                }
                else
                {
                    // A matching row already exists.
                    if (ActualizarSiExiste == true)
                    {
                        // Modificar's result is ignored, and this path returns 0 rather than the
                        // row's ID.
                        SqlUtils.Modificar(Objeto, ConnectionString, NombreTabla, ModificarSoloSiCambia);
                    }
                    else
                    {
                        // The existing row's ID is returned: the first key equal to "ID" after
                        // trimming and upper-casing, so "Id" and "id" both match. A non-numeric
                        // value makes int.Parse throw, which the catch turns into 0. A row with no
                        // such key also ends in 0.
                        IDictionary<string, dynamic> objetoDinamico = ObjetoExiste as IDictionary<string, dynamic>;
                        foreach (string key in objetoDinamico.Keys)
                        {
                            if (key.Trim().ToUpper() == "ID")
                            {
                                return int.Parse(objetoDinamico[key].ToString());
                            }
                        }
                    }

                    return 0;
                }
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                return 0;
            }
        }

        /// <summary>
        /// Counts the rows that match the filters. The filter values come from Objeto's properties.
        /// A failure is logged and returns 0, which looks the same as an empty result.
        /// </summary>
        public static int SeleccionarCantidad(string ConnectionString, object Objeto = null, List<FiltroWhere> Filtros = null, string NombreTabla = null)
        {
            try
            {
                if (NombreTabla == null)
                {
                    NombreTabla = ObjetoUtils.ObtenerNombre(Objeto);
                }

                string sql = "select count(*) from " + NombreTabla;
                // The WHERE clause is appended after the table name, with parameters bound from
                // Objeto.
                sql = SqlUtils.CompletarSqlSelect(sql, Objeto, Filtros);

                using (IDbConnection conn = new SqlConnection(ConnectionString))
                {
                    return conn.Query<int>(sql, Objeto).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                return 0;
            }
        }

        /// <summary>
        /// Selects rows into T. The table name always comes from Objeto; this method has no
        /// override for it. Filters, TOP and ORDER BY are optional. Returns null on failure, as
        /// opposed to an empty list when nothing matches.
        /// </summary>
        public static List<T> Seleccionar<T>(object Objeto, string ConnectionString, List<FiltroWhere> Filtros = null, int? Top = null, OrderBy OrderBy = null)
        {
            try
            {
                List<InformacionPropiedad> listaPropiedades = ObjetoUtils.ObtenerPropiedades(Objeto);

                string sqlTop = "";
                if (Top != null)
                {
                    // For example, Top = 5 gives "select top 5 * from Clientes".
                    sqlTop = " top " + Top.ToString();
                }

                string sql = "select" + sqlTop + " * from " + ObjetoUtils.ObtenerNombre(Objeto);

                sql = SqlUtils.CompletarSqlSelect(sql, Objeto, Filtros);

                if (OrderBy != null)
                {
                    // The sort column is bracket-quoted. A null Tipo counts as ascending.
                    sql = sql + " order by " + DelimitarIdentificador(OrderBy.NombreColumna);
                    if (OrderBy.Tipo == null || OrderBy.Tipo == TIpoOrderByEnum.Ascendente)
                    {
                        sql = sql + " asc";
                    }
                    else
                    {
                        sql = sql + " desc";
                    }
                }

                using (IDbConnection conn = new SqlConnection(ConnectionString))
                {
                    // Dapper maps each result column onto T's members by name.
                    return conn.Query<T>(sql, Objeto).ToList();
                }
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                return null;
            }
        }

        public static string CompletarSqlSelect(string SQL, object Objeto, List<FiltroWhere> Filtros = null)
        {
            if (Filtros != null && Filtros.Count > 0)
            {
                bool primero = true;
                foreach (FiltroWhere filtro in Filtros)
                {
                    if (filtro.TipoComparacion != null)
                    {
                        object valor = ObjetoUtils.ObtenerValorPropiedad(filtro.NombreColumna, Objeto);

                        if (primero)
                        {
                            SQL = SQL + " where ";
                            primero = false;
                        }
                        else
                        {
                            SQL = SQL + " and ";
                        }

                        string columna = DelimitarIdentificador(filtro.NombreColumna);

                        // The NULL tests take no parameter, so Objeto does not need a value for
                        // that column.
                        if (filtro.TipoComparacion == TipoComparacionFiltroWhereEnum.EsNULL)
                        {
                            SQL = SQL + columna + " is null";
                        }
                        else if (filtro.TipoComparacion == TipoComparacionFiltroWhereEnum.NoEsNULL)
                        {
                            SQL = SQL + columna + " is not null";
                        }
                        else if (filtro.TipoComparacion == TipoComparacionFiltroWhereEnum.Contiene)
                        {
                            // The substring match is built server-side with CONCAT, so the
                            // parameter holds only the raw search text without wildcards.
                            SQL = SQL + columna + " like CONCAT('%'," + NombreParametro(filtro.NombreColumna) + ",'%')";
                        }
                        else if (filtro.TipoComparacion == TipoComparacionFiltroWhereEnum.Distinto)
                        {
                            SQL = SQL + columna + " <> " + NombreParametro(filtro.NombreColumna);
                        }
                        else if (filtro.TipoComparacion == TipoComparacionFiltroWhereEnum.EmpiezaCon)
                        {
                            SQL = SQL + columna + " like CONCAT(" + NombreParametro(filtro.NombreColumna) + ",'%')";
                        }
                        else if (filtro.TipoComparacion == TipoComparacionFiltroWhereEnum.Igual)
                        {
                            SQL = SQL + columna + " = " + NombreParametro(filtro.NombreColumna);
                        }
                        else if (filtro.TipoComparacion == TipoComparacionFiltroWhereEnum.Mayor)
                        {
                            SQL = SQL + columna + " > " + NombreParametro(filtro.NombreColumna);
                        }
                        else if (filtro.TipoComparacion == TipoComparacionFiltroWhereEnum.Menor)
                        {
                            SQL = SQL + columna + " < " + NombreParametro(filtro.NombreColumna);
                        }
                        else if (filtro.TipoComparacion == TipoComparacionFiltroWhereEnum.TerminaCon)
                        {
                            SQL = SQL + columna + " like CONCAT('%'," + NombreParametro(filtro.NombreColumna) + ")";
                        }
                        else if (filtro.TipoComparacion == TipoComparacionFiltroWhereEnum.Dentro)
                        {
                            // Dapper expands an enumerable parameter after IN into a parenthesised
                            // list, so the property must hold a collection. For example, { 1, 2 }
                            // becomes (@Ids1,@Ids2).
                            SQL = SQL + columna + " in " + NombreParametro(filtro.NombreColumna);
                        }
                    }
                }
            }
            return SQL;
        }

        /// <summary>
        /// Quotes an identifier in brackets and doubles any closing bracket, so "a]b" becomes
        /// "[a]]b]". A blank name throws ArgumentException, which the public callers' catch blocks
        /// log.
        /// </summary>
        private static string DelimitarIdentificador(string Nombre)
        {
            if (Nombre == null || Nombre.Trim() == "")
            {
                throw new ArgumentException("Nombre de columna no válido.");
            }
            return "[" + Nombre.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Accepts only letters, digits and underscores, which makes the name usable after @.
        /// char.IsLetterOrDigit also accepts non-ASCII letters such as ñ. A name like "Fecha Alta"
        /// throws ArgumentException.
        /// </summary>
        private static string NombreParametro(string Nombre)
        {
            if (Nombre == null || Nombre.Length == 0 || !Nombre.All(c => char.IsLetterOrDigit(c) || c == '_'))
            {
                throw new ArgumentException("Nombre de parámetro no válido: " + Nombre);
            }
            return "@" + Nombre;
        }

        /// <summary>
        /// A true or false wrapper over ExisteObtener. Failures also yield false, because
        /// ExisteObtener already returns null on error.
        /// </summary>
        public static bool Existe(object Objeto, string ConnectionString, string NombreTabla = null)
        {
            try
            {
                object obj = ExisteObtener(Objeto, ConnectionString, NombreTabla);

                if(obj == null)
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Returns the first row, as a Dapper dynamic row, whose WhereExiste columns equal the
        /// object's values, or null. At least one property must be marked WhereExiste; with none,
        /// the statement ends in " where ", the query fails, and the catch returns null.
        /// </summary>
        public static object ExisteObtener(object Objeto, string ConnectionString, string NombreTabla = null)
        {
            try
            {
                List<InformacionPropiedad> listaPropiedades = ObjetoUtils.ObtenerPropiedades(Objeto);
                if (NombreTabla == null)
                {
                    NombreTabla = ObjetoUtils.ObtenerNombre(Objeto);
                }
                
                string sql = "";
                sql = "Select * from " + NombreTabla;
                sql = sql + " where ";
                bool primero = true;

                List<InformacionPropiedad> listaPropiedadesExiste = new List<InformacionPropiedad>();

                // The matching properties are collected first so the WHERE clause can be built in
                // a second pass with correct AND placement.
                foreach (InformacionPropiedad propiedad in listaPropiedades)
                {
                    object atrSql = ObjetoUtils.ObtenerAtributo<SqlAttribute>(propiedad);

                    if (atrSql != null)
                    {
                        SqlAttribute atributo = (SqlAttribute)atrSql;
                        if (atributo.WhereExiste)
                        {
                            listaPropiedadesExiste.Add(propiedad);
                        }
                    }
                }

                foreach (InformacionPropiedad prop in listaPropiedadesExiste)
                {
                    string colName = prop.Nombre;

                    object atrSql = ObjetoUtils.ObtenerAtributo<SqlAttribute>(prop);
                    if (atrSql != null)
                    {
                        SqlAttribute atributo = (SqlAttribute)atrSql;
                        if (atributo.NombreColumna != null && atributo.NombreColumna.Trim() != "")
                        {
                            colName = atributo.NombreColumna;
                        }
                    }

                    if (primero)
                    {
                        primero = false;
                    }
                    else
                    {
                        sql = sql + " and ";
                    }

                    // The parameter is named after the property, so it binds to Objeto even when
                    // NombreColumna differs from the property name.
                    sql = sql + colName + " = @" + prop.Nombre;
                }

                using (IDbConnection conn = new SqlConnection(ConnectionString))
                {
                    // If several rows match, only the first one returned by the server is used.
                    return conn.Query(sql, Objeto).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Updates the row identified by the WhereUpdate properties. It sets every updatable simple
        /// property plus the audit columns. It returns true whenever no exception occurs, including
        /// when the update was skipped as unchanged or matched no row. It returns false only after
        /// logging an exception.
        /// </summary>
        public static bool Modificar(object Objeto, string ConnectionString, string NombreTabla = null, bool ModificarSoloSiCambia = false, int? UserId = null)
        {
            try
            {
                List<InformacionPropiedad> listaPropiedades = ObjetoUtils.ObtenerPropiedades(Objeto);

                if (NombreTabla == null)
                {
                    NombreTabla = ObjetoUtils.ObtenerNombre(Objeto);
                }

                // Same user id resolution as Insertar: argument, then static value, then delegate.
                if (UserId == null)
                {
                    if (SesionUtilidades.UserIdLogueado != null)
                    {
                        UserId = SesionUtilidades.UserIdLogueado;
                    }
                    else if (SesionUtilidades.MetodoObtenerUserIdLogueado != null)
                    {
                        UserId = SesionUtilidades.MetodoObtenerUserIdLogueado();
                    }
                }

                try
                {
                    // Ensures the audit columns exist so the SET clause below can name them.
                    // Failures are ignored.
                    CrearColumnasWebUtils(NombreTabla, ConnectionString);
                }
                catch (Exception ex)
                {

                }
                

                string sql = "";
                string sqlWhere = "";

                sql = "update " + NombreTabla;

                bool primero = true;
                List<InformacionPropiedad> listaPropiedadesWhere = new List<InformacionPropiedad>();
                foreach (InformacionPropiedad propiedad in listaPropiedades)
                {
                    object atrSql = ObjetoUtils.ObtenerAtributo<SqlAttribute>(propiedad);
                    bool Actualizar = true;
                    string colName = propiedad.Nombre;

                    if (atrSql != null)
                    {
                        SqlAttribute atributo = (SqlAttribute)atrSql;
                        // Actualizable = false keeps a property out of the SET clause, but it can
                        // still be used in the WHERE clause.
                        Actualizar = atributo.Actualizable;
                        if (atributo.NombreColumna != null && colName.Trim() != "")
                        {
                            colName = atributo.NombreColumna;
                        }

                        // Key properties marked WhereUpdate are also written in SET unless they
                        // are marked non-updatable, and they receive their current value again.
                        if (atributo.WhereUpdate)
                        {
                            listaPropiedadesWhere.Add(propiedad);
                        }
                    }

                    if (Actualizar)
                    {
                        if (propiedad.Tipo.IsPrimitive || propiedad.Tipo.IsValueType || (propiedad.Tipo == typeof(string)))
                        {
                            Actualizar = true;
                        }
                        else
                        {
                            Actualizar = false;
                        }
                    }

                    if (Actualizar)
                    {
                        if (primero)
                        {
                            primero = false;
                            sql = sql + " set ";
                        }
                        else
                        {
                            sql = sql + ", ";
                        }

                        sql = sql + colName + " = @" + propiedad.Nombre;
                    }
                }

                // When no property was updatable, the timestamp column opens the SET clause. For
                // example: "update T set A = @A ,WebUtils_FechaActualizacionRegistro = getdate()
                // ,WebUtils_Usuario_Modificacion = 7 where Id = @Id".
                if (primero)
                {
                    sql = sql + " set WebUtils_FechaActualizacionRegistro = getdate() ";
                }
                else
                {
                    sql = sql + " ,WebUtils_FechaActualizacionRegistro = getdate() ";
                }

                if (UserId != null)
                {
                    sql = sql + ",WebUtils_Usuario_Modificacion = " + UserId.ToString();
                }

                if (SesionUtilidades.ProyectoOrigen != null && SesionUtilidades.ProyectoOrigen.Trim() != "")
                {
                    sql = sql + ",WebUtils_Aplicacion_Modificacion = '" + SesionUtilidades.ProyectoOrigen.Replace("'", "''") + "'";
                }

                // The WHERE clause is built twice in step: once on the UPDATE and once alone in
                // sqlWhere, which the change check reuses in a SELECT.
                sql = sql + " where ";
                sqlWhere = sqlWhere + " where ";
                primero = true;

                foreach (InformacionPropiedad prop in listaPropiedadesWhere)
                {
                    string colName = prop.Nombre;

                    object atrSql = ObjetoUtils.ObtenerAtributo<SqlAttribute>(prop);
                    if (atrSql != null)
                    {
                        SqlAttribute atributo = (SqlAttribute)atrSql;
                        if (atributo.NombreColumna != null && atributo.NombreColumna.Trim() != "")
                        {
                            colName = atributo.NombreColumna;
                        }
                    }

                    if (primero)
                    {
                        primero = false;
                    }
                    else
                    {
                        sql = sql + " and ";
                        sqlWhere = sqlWhere + " and ";
                    }

                    sql = sql + colName + " = @" + prop.Nombre;
                    sqlWhere = sqlWhere + colName + " = @" + prop.Nombre;
                }

                bool EjecutaModificacion = true;
                // The UPDATE is skipped only when the current row is found and
                // ObjetoUtils.SonIguales reports it equal to Objeto. If no row is found, the
                // update still runs.
                if (ModificarSoloSiCambia)
                {
                    using (IDbConnection conn = new SqlConnection(ConnectionString))
                    {
                        dynamic objetoExistente = conn.Query("Select * from " + NombreTabla + sqlWhere, Objeto).FirstOrDefault();
                        if (objetoExistente != null)
                        {
                            bool son = ObjetoUtils.SonIguales(objetoExistente, Objeto);

                            if (son == true)
                            {
                                EjecutaModificacion = false;
                            }
                        }
                    }
                }

                if (EjecutaModificacion)
                {
                    using (IDbConnection conn = new SqlConnection(ConnectionString))
                    {
                        conn.Query(sql, Objeto);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                return false;
            }
        }
        
        /// <summary>
        /// Deletes the rows whose WhereDelete columns equal the object's values. With no property
        /// marked WhereDelete, it returns false without running anything, so this method never
        /// issues an unfiltered DELETE. It returns true after execution even if no row matched.
        /// </summary>
        public static bool Eliminar(object Objeto, string ConnectionString, string NombreTabla = null)
        {
            try
            {
                List<InformacionPropiedad> listaPropiedades = ObjetoUtils.ObtenerPropiedades(Objeto);

                if (NombreTabla == null)
                {
                    NombreTabla = ObjetoUtils.ObtenerNombre(Objeto);
                }


                string sql = "delete from " + NombreTabla;

                bool primero = true;
                bool existenWheres = false;
                foreach (InformacionPropiedad propiedad in listaPropiedades)
                {
                    object atrSql = ObjetoUtils.ObtenerAtributo<SqlAttribute>(propiedad);
                    string colName = propiedad.Nombre;

                    if (atrSql != null)
                    {
                        SqlAttribute atributo = (SqlAttribute)atrSql;
                        if (atributo.NombreColumna != null && colName.Trim() != "")
                        {
                            colName = atributo.NombreColumna;
                        }

                        if (atributo.WhereDelete)
                        {
                            if (primero)
                            {
                                sql = sql + " where ";
                                primero = false;
                            }
                            else
                            {
                                sql = sql + " and ";
                            }

                            // Parameter names use the property name, so the value binds
                            // even when the mapped column name differs.
                            sql = sql + colName + " = @" + propiedad.Nombre;
                            existenWheres = true;
                        }
                    }
                }

                if (existenWheres)
                {
                    using (IDbConnection conn = new SqlConnection(ConnectionString))
                    {
                        conn.Query(sql, Objeto);
                    }

                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Maps a property's CLR type to a TipoSQLEnum. Nullable forms default to NULL and plain
        /// forms to NOT NULL; a non-null PermiteNull from the caller wins. Types outside the listed
        /// ones, such as long, decimal or Guid, return null, and callers treat that as "no column".
        /// </summary>
        public static string ObtenerTipoSQL(InformacionPropiedad Propiedad, bool? PermiteNull, bool? PK, bool? Identidad, int? Tamaño)
        {

            TipoSQLEnum? tipoSqlEnum = null;
            if (Propiedad.Tipo == typeof(int))
            {
                tipoSqlEnum = TipoSQLEnum.SQLInt;
                if (PermiteNull == null)
                {
                    PermiteNull = false;
                }
            }
            else if (Propiedad.Tipo == typeof(int?))
            {
                tipoSqlEnum = TipoSQLEnum.SQLInt;
                if (PermiteNull == null)
                {
                    PermiteNull = true;
                }
            }
            else if (Propiedad.Tipo == typeof(string))
            {
                tipoSqlEnum = TipoSQLEnum.SQLStringMax;
                if (PermiteNull == null)
                {
                    PermiteNull = true;
                }
            }
            else if (Propiedad.Tipo == typeof(DateTime))
            {
                tipoSqlEnum = TipoSQLEnum.SQLDateTime;
                if (PermiteNull == null)
                {
                    PermiteNull = false;
                }
            }
            else if (Propiedad.Tipo == typeof(DateTime?))
            {
                tipoSqlEnum = TipoSQLEnum.SQLDateTime;
                if (PermiteNull == null)
                {
                    PermiteNull = true;
                }
            }
            else if (Propiedad.Tipo == typeof(bool))
            {
                tipoSqlEnum = TipoSQLEnum.SQLBit;
                if (PermiteNull == null)
                {
                    PermiteNull = false;
                }
            }
            else if (Propiedad.Tipo == typeof(bool?))
            {
                tipoSqlEnum = TipoSQLEnum.SQLBit;
                if (PermiteNull == null)
                {
                    PermiteNull = true;
                }
            }
            else if (Propiedad.Tipo == typeof(double))
            {
                tipoSqlEnum = TipoSQLEnum.SQLFloat;
                if (PermiteNull == null)
                {
                    PermiteNull = false;
                }
            }
            else if (Propiedad.Tipo == typeof(double?))
            {
                tipoSqlEnum = TipoSQLEnum.SQLFloat;
                if (PermiteNull == null)
                {
                    PermiteNull = true;
                }
            }

            if(tipoSqlEnum != null)
            {
                // The actual text is produced by the enum overload, so both paths share one
                // definition format.
                return ObtenerTipoSQL(tipoSqlEnum.Value, PermiteNull, PK, Identidad, Tamaño);
            }
            else
            {
                return null;
            }
        }
        
        /// <summary>
        /// Builds a column definition in the order type, nullability, DEFAULT, IDENTITY, PRIMARY
        /// KEY. For example, SQLInt with PermiteNull false, Identidad true and PK true gives "int
        /// NOT NULL IDENTITY(1,1) PRIMARY KEY". SQLBit with PermiteNull false gives "bit NOT NULL
        /// DEFAULT 0".
        /// </summary>
        public static string ObtenerTipoSQL(TipoSQLEnum TipoSQL, bool? PermiteNull, bool? PK, bool? Identidad, int? Tamaño = null)
        {
            string attSQL = "";

            if (TipoSQL == TipoSQLEnum.SQLInt)
            {
                attSQL = "int";
            }
            else if (TipoSQL == TipoSQLEnum.SQLStringMax)
            {
                // Tamaño only applies to strings. For example, 100 gives nvarchar(100); no size
                // gives nvarchar(max).
                if (Tamaño == null)
                {
                    attSQL = "nvarchar(max)";
                }
                else
                {
                    attSQL = "nvarchar(" + Tamaño + ")";
                }
            }
            else if (TipoSQL == TipoSQLEnum.SQLDateTime)
            {
                attSQL = "datetime";
            }
            else if (TipoSQL == TipoSQLEnum.SQLBit)
            {
                attSQL = "bit";
            }
            else if (TipoSQL == TipoSQLEnum.SQLFloat)
            {
                attSQL = "float";
            }

            // Only an explicit true means NULL; a null PermiteNull becomes NOT NULL here.
            if (PermiteNull == true)
            {
                attSQL = attSQL + " NULL";
            }
            else
            {
                attSQL = attSQL + " NOT NULL";
                if(TipoSQL == TipoSQLEnum.SQLBit)
                {
                    attSQL = attSQL + " DEFAULT 0";
                }
                else if(TipoSQL == TipoSQLEnum.SQLInt && Identidad != true)
                {
                    attSQL = attSQL + " DEFAULT 0";
                }
            }

            if (Identidad == true)
            {
                attSQL = attSQL + " IDENTITY(1,1)";
            }
            if (PK == true)
            {
                attSQL = attSQL + " PRIMARY KEY";
            } 

            return attSQL;
        }
        
        /// <summary>
        /// Uses COL_LENGTH, which is NULL when either the table or the column is missing. The
        /// result has three states: true, false, or null when the query itself fails. Callers act
        /// only on false.
        /// </summary>
        public static bool? ExisteColumna(string NombreTabla, string NombreColumna, string ConnectionString)
        {
            try
            {
                using (IDbConnection conn = new SqlConnection(ConnectionString))
                {
                    var p = new { NombreTabla = NombreTabla, NombreColumna = NombreColumna };
                    return conn.Query<bool>("IF COL_LENGTH(@NombreTabla, @NombreColumna) IS NOT NULL BEGIN select 1 END ELSE BEGIN select 0 END", p).FirstOrDefault();
                }
            }
            catch ( Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Adds one column through ALTER TABLE. An enum gives a bare type name; otherwise the
        /// TipoColumna text is appended as given, so it can carry a size, NULL, DEFAULT or PRIMARY
        /// KEY. An empty or null type means nothing is sent. Errors are logged as exceptions and
        /// not rethrown.
        /// </summary>
        public static void CrearColumna(string NombreTabla, string NombreColumna, string ConnectionString, TipoSQLEnum? TipoColumnaEnum = null, string TipoColumna = null)
        {
            try
            {
                string ColumnaTipoSQL = "";
                if (TipoColumnaEnum != null)
                {
                    // Enum values without a case, such as SQLFloat, leave the type empty, and the
                    // check below then skips the ALTER.
                    switch (TipoColumnaEnum)
                    {
                        case TipoSQLEnum.SQLChar:
                            // In SQL Server, nchar, nvarchar and varchar declared without a length
                            // in a column definition get length 1.
                            ColumnaTipoSQL = "nchar";
                            break;
                        case TipoSQLEnum.SQLStringMax:
                            ColumnaTipoSQL = "nvarchar";
                            break;
                        case TipoSQLEnum.SQLVarchar:
                            ColumnaTipoSQL = "varchar";
                            break;
                        case TipoSQLEnum.SQLInt:
                            ColumnaTipoSQL = "int";
                            break;
                        case TipoSQLEnum.SQLBit:
                            ColumnaTipoSQL = "bit";
                            break;
                        case TipoSQLEnum.SQLDateTime:
                            ColumnaTipoSQL = "datetime";
                            break;
                    }
                }
                else
                {
                    ColumnaTipoSQL = TipoColumna;
                }

                if (ColumnaTipoSQL != null && ColumnaTipoSQL.Trim() != "")
                {
                    using (IDbConnection conn = new SqlConnection(ConnectionString))
                    {
                        // These values are passed as parameters, but the statement text has no
                        // placeholders; the names are concatenated into it directly.
                        var campo = new { NombreTabla = NombreTabla, NombreColumna = NombreColumna, ColumnaTipoSQL = ColumnaTipoSQL };
                        conn.Query("ALTER TABLE " + NombreTabla + " ADD " + NombreColumna + " " + ColumnaTipoSQL, campo);
                    }
                } 
            }
            catch (Exception ex )
            {
                LogsUtils.Loguear(null, TipoLogEnum.Excepcion, null, null, null, null, ex);
            }
        }

        /// <summary>
        /// Runs a stored procedure and turns the result into a one-sheet workbook. Headers are
        /// taken from the first row's column names, and there is one row of cells per result row.
        /// Returns the bytes from ExcelUtils.GenerarExcel. There is no try, so database errors
        /// propagate to the caller.
        /// </summary>
        public static byte[] ObtenerExcel(string NombreStoredProcedure, List<ParametroStoredProcedure> Parametros, string ConnectionString)
        {
            LibroExcelUtils libro = new LibroExcelUtils();
            HojaExcelUtils hoja = new HojaExcelUtils();
            TablaExcelUtils tabla = new TablaExcelUtils();

            using (IDbConnection conn = new SqlConnection(ConnectionString))
            {
                dynamic p = null;
                // With no parameters, p stays null and the procedure is called without arguments.
                if (Parametros != null && Parametros.Count > 0)
                {
                    p = new System.Dynamic.ExpandoObject();
                    foreach (ParametroStoredProcedure param in Parametros)
                    {
                        ((IDictionary<string, dynamic>)p).Add(param.Nombre, param.Valor);
                    }
                }

                // The positional arguments are: parameters, no transaction, buffered results,
                // default timeout, and the StoredProcedure command type.
                List<object> objetos = conn.Query(NombreStoredProcedure, (object)p, null, true, null, CommandType.StoredProcedure).ToList();
                IDictionary<string, dynamic> objetoDinamico = objetos.FirstOrDefault() as IDictionary<string, dynamic>;
                // An empty result produces a sheet with no columns and no rows.
                if (objetoDinamico != null)
                {
                    foreach (string key in objetoDinamico.Keys)
                    {
                        ColumnaExcelUtils columna = new ColumnaExcelUtils();
                        columna.Nombre = key;
                        tabla.Columnas.Add(columna);
                    }
                }

                if (objetos.Count > 0)
                {
                    foreach (dynamic objeto in objetos)
                    {
                        FilaExcelUtils fila = new FilaExcelUtils();

                        IDictionary<string, dynamic> objetoDinamicoRegistro = objeto as IDictionary<string, dynamic>;
                        // Every row is read using the first row's keys, so the cells line up with
                        // the headers.
                        foreach (string key in objetoDinamico.Keys)
                        {
                            CeldaExcelUtils Celda = new CeldaExcelUtils();
                            if (objetoDinamicoRegistro[key] != null)
                            {
                                // A null value leaves the cell's Valor unset. Other values use
                                // ToString, so dates and numbers follow the current culture.
                                Celda.Valor = objetoDinamicoRegistro[key].ToString();
                            }
                            fila.Celdas.Add(Celda);
                        }

                        tabla.Filas.Add(fila);
                    }
                }

                hoja.Tabla = tabla;
                libro.Hojas.Add(hoja);
            }

            return ExcelUtils.GenerarExcel(libro);
        }

        public static bool ExisteParametroStoredProcedure(string NombreStoredProcedure, string NombreParametro, string ConnectionString)
        {
            using (IDbConnection conn = new SqlConnection(ConnectionString))
            {
                var cantidad = "SELECT count(*) " +
                                " FROM INFORMATION_SCHEMA.PARAMETERS " +
                                " where SPECIFIC_NAME = @NombreStoredProcedure " +
                                " and PARAMETER_NAME = @NombreParametro ";
                var p = new { NombreStoredProcedure = NombreStoredProcedure, NombreParametro = "@" + NombreParametro };

                int cant = conn.Query<int>(cantidad, p).FirstOrDefault();

                if (cant > 0)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Adds only the creation-date audit column, with a GETDATE() default constraint named
        /// after the table. For table Clientes the constraint is
        /// DF_Clientes_WebUtils_FechaCreacionRegistro. Rows that already exist keep NULL, because
        /// the column is added before its default. All errors are silently ignored.
        /// </summary>
        public static void CrearColumnaWebUtilsFechaCreacionRegistro(string NombreTabla, string ConnectionString)
        {
            try
            {
                string colWebUtilsFechaCreacionRegistro = "WebUtils_FechaCreacionRegistro";
                bool? WebUtilsFechaCreacionRegistro = SqlUtils.ExisteColumna(NombreTabla, colWebUtilsFechaCreacionRegistro, ConnectionString);

                // Only a definite false triggers creation; a failed check (null) does nothing.
                if (WebUtilsFechaCreacionRegistro == false)
                {
                    SqlUtils.CrearColumna(NombreTabla, colWebUtilsFechaCreacionRegistro, ConnectionString, null, "datetime NULL");
                    using (IDbConnection conn = new SqlConnection(ConnectionString))
                    {
                        conn.Query("ALTER TABLE " + NombreTabla + " ADD CONSTRAINT DF_" + NombreTabla + "_" + colWebUtilsFechaCreacionRegistro + " DEFAULT GETDATE() FOR " + colWebUtilsFechaCreacionRegistro);
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Ensures the six audit columns used by Insertar and Modificar. Each column is checked and
        /// added on its own, which costs up to two round trips per column. Only the creation date
        /// gets a server default. The modification date is set by Modificar with getdate(), and the
        /// user and application columns are filled by the writers when values exist. Errors are
        /// swallowed.
        /// </summary>
        public static void CrearColumnasWebUtils(string NombreTabla, string ConnectionString)
        {
            try
            {
                string colWebUtilsFechaCreacionRegistro = "WebUtils_FechaCreacionRegistro";
                string colWebUtilsFechaActualizacionRegistro = "WebUtils_FechaActualizacionRegistro";
                string colWebUtils_Usuario_Creacion = "WebUtils_Usuario_Creacion";
                string colWebUtils_Usuario_Modificacion = "WebUtils_Usuario_Modificacion";
                string colWebUtils_Aplicacion_Creacion = "WebUtils_Aplicacion_Creacion";
                string colWebUtils_Aplicacion_Modificacion = "WebUtils_Aplicacion_Modificacion";



                bool? WebUtilsFechaCreacionRegistro = SqlUtils.ExisteColumna(NombreTabla, colWebUtilsFechaCreacionRegistro, ConnectionString);
                if (WebUtilsFechaCreacionRegistro == false)
                {
                    SqlUtils.CrearColumna(NombreTabla, colWebUtilsFechaCreacionRegistro, ConnectionString, null, "datetime NULL");
                    using (IDbConnection conn = new SqlConnection(ConnectionString))
                    {
                        conn.Query("ALTER TABLE " + NombreTabla + " ADD CONSTRAINT DF_" + NombreTabla + "_" + colWebUtilsFechaCreacionRegistro + " DEFAULT GETDATE() FOR " + colWebUtilsFechaCreacionRegistro);
                    }
                }

                bool? WebUtilsFechaActualizacionRegistro = SqlUtils.ExisteColumna(NombreTabla, colWebUtilsFechaActualizacionRegistro, ConnectionString);
                if (WebUtilsFechaActualizacionRegistro == false)
                {
                    SqlUtils.CrearColumna(NombreTabla, colWebUtilsFechaActualizacionRegistro, ConnectionString, null, "datetime NULL");
                }

                bool? WebUtils_Usuario_Creacion = SqlUtils.ExisteColumna(NombreTabla, colWebUtils_Usuario_Creacion, ConnectionString);
                if (WebUtils_Usuario_Creacion == false)
                {
                    SqlUtils.CrearColumna(NombreTabla, colWebUtils_Usuario_Creacion, ConnectionString, null, "int NULL");
                }

                bool? WebUtils_Usuario_Modificacion = SqlUtils.ExisteColumna(NombreTabla, colWebUtils_Usuario_Modificacion, ConnectionString);
                if (WebUtils_Usuario_Modificacion == false)
                {
                    SqlUtils.CrearColumna(NombreTabla, colWebUtils_Usuario_Modificacion, ConnectionString, null, "int NULL");
                }

                bool? WebUtils_Aplicacion_Creacion = SqlUtils.ExisteColumna(NombreTabla, colWebUtils_Aplicacion_Creacion, ConnectionString);
                if (WebUtils_Aplicacion_Creacion == false)
                {
                    // No NULL or NOT NULL is given here, so the server's default nullability
                    // setting decides it.
                    SqlUtils.CrearColumna(NombreTabla, colWebUtils_Aplicacion_Creacion, ConnectionString, null, "nvarchar(200)");
                }

                bool? WebUtils_Aplicacion_Modificacion = SqlUtils.ExisteColumna(NombreTabla, colWebUtils_Aplicacion_Modificacion, ConnectionString);
                if (WebUtils_Aplicacion_Modificacion == false)
                {
                    SqlUtils.CrearColumna(NombreTabla, colWebUtils_Aplicacion_Modificacion, ConnectionString, null, "nvarchar(200)");
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Runs the given text as-is, with no parameters, and discards any result. Failures are
        /// logged as exceptions and not rethrown.
        /// </summary>
        public static void EjecutarQuery(string Query, string ConnectionString)
        {
            try
            {
                using (IDbConnection conn = new SqlConnection(ConnectionString))
                {
                    conn.Query(Query);
                }
            }
            catch (Exception ex)
            {
                LogsUtils.Loguear(null, TipoLogEnum.Excepcion, null, null, null, null, ex);
            }
        }
    }
}

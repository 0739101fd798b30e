/*
 * Static data access for SIMI customs declarations. It uses Dapper and plain ADO.NET against SQL
 * Server to read declarations and their items, maintain the importer, seller and query-CUIT
 * tables, and build goods descriptions. Inicializar must run first: it fills the three connection
 * string builders and the usarDatosZaltano flag that every other member reads. Every method except
 * SelectFechaBaseDatosSYDELIA opens a new connection from the HISTORIAL builder and reaches the
 * other databases through three-part names built from the other builders' InitialCatalog. The
 * Zaltano flag switches importer, seller and unit lookups between that catalog's tables and the
 * local MOA_ tables. GetDescripcion picks one of several text builders, each combining the
 * SIMI-DESC-MERC complementary info and the subitem value suffixes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using privenex.simi.DAL.Entities;
using Dapper;
using System.Data;
using Privenex.DamNet;

namespace privenex.simi.DAL
{
    /// <summary>
    /// All state lives in static fields. Until Inicializar has run the builders are null, so any
    /// query throws NullReferenceException when it reads ConnectionString or InitialCatalog.
    /// </summary>
    public static class AccesoDatos
    {
        /// <summary>
        /// Built from the "HISTORIAL" entry. It supplies the connection for nearly every query, and
        /// its InitialCatalog prefixes the local table names.
        /// </summary>
        static SqlConnectionStringBuilder procesoXmlConnStringBuilder;
        /// <summary>
        /// Stays null when the "INTERNOS" entry is missing. It is read only in branches guarded by
        /// usarDatosZaltano, so turning the flag on without that entry throws
        /// NullReferenceException there.
        /// </summary>
        static SqlConnectionStringBuilder zaltanoConnStringBuilder;
        /// <summary>
        /// Built from the "NCM" entry. Only SelectFechaBaseDatosSYDELIA opens a connection with it.
        /// Elsewhere only its InitialCatalog is used, to name the SYDELIAPosicionesRes5 table
        /// inside queries sent over the HISTORIAL connection.
        /// </summary>
        static SqlConnectionStringBuilder sydeliaConnStringBuilder;
        static bool usarDatosZaltano;
        public static bool UsandoDatosZaltano { get { return usarDatosZaltano; } }
        /// <summary>
        /// Call once before any other member. ConnectionStringNet is read straight off the results
        /// for HISTORIAL and NCM, so a null result for either throws here. A null result for
        /// INTERNOS is tolerated. On a repeated call with no INTERNOS entry, the previous Zaltano
        /// builder is kept.
        /// </summary>
        public static void Inicializar(bool usarDatosZaltano)
        {
            AccesoDatos.usarDatosZaltano = usarDatosZaltano;
            Privenex.DamNet.DamNetMain xDamNetMain = new Privenex.DamNet.DamNetMain();
            procesoXmlConnStringBuilder = new SqlConnectionStringBuilder(xDamNetMain.getDatosConexion("HISTORIAL").ConnectionStringNet);
            sydeliaConnStringBuilder = new SqlConnectionStringBuilder(xDamNetMain.getDatosConexion("NCM").ConnectionStringNet);
            DatosConexionNet xDatosConexionZaltano = xDamNetMain.getDatosConexion("INTERNOS");
            if (xDatosConexionZaltano != null) zaltanoConnStringBuilder = new SqlConnectionStringBuilder(xDatosConexionZaltano.ConnectionStringNet);
        }

        /// <summary>
        /// Returns the fecha column of one row of LNAPIFechaDeDatos, read over the NCM connection.
        /// The result is null when the table has no rows.
        /// </summary>
        public static DateTime? SelectFechaBaseDatosSYDELIA()
        {
            using (SqlConnection sqlConnection = new SqlConnection(sydeliaConnStringBuilder.ConnectionString))
            {
                sqlConnection.Open();
                return sqlConnection.QueryFirstOrDefault<DateTime?>("SELECT TOP 1 fecha FROM LNAPIFechaDeDatos");
            }
        }
        /// <summary>
        /// Returns the items of one declaration whose tariff position appears in the SYDELIA
        /// position table, each with its anexo code added. The COLLATE DATABASE_DEFAULT on both
        /// sides lets the two catalogs' text columns be compared even if their collations differ.
        /// </summary>
        public static List<ArticuloConAnexo> SelectArticulosConSydelia(string despacho)
        {
            using (SqlConnection sqlConnection = new SqlConnection(procesoXmlConnStringBuilder.ConnectionString))
            {
                sqlConnection.Open();
                // The anexo column keeps only the text before the first space. For 'ABC 123',
                // charindex gives 4 and substring(anexo,0,4) starts before position 1, so it
                // returns the three characters 'ABC'. With no space, the whole value is returned.
                string consulta = string.Format(@"SELECT IA.*,anexo=CASE WHEN charindex(' ',SYDELIA.anexo,0)=0 THEN SYDELIA.anexo ELSE substring(SYDELIA.anexo,0,charindex(' ',SYDELIA.anexo,0)) END
                        FROM {0}.DBO.ITEMS_ARTICULOS AS IA 
                        INNER JOIN {1}.DBO.SYDELIAPosicionesRes5 AS SYDELIA ON IA.POSICION_ARANCELARIA COLLATE DATABASE_DEFAULT =SYDELIA.posicion COLLATE DATABASE_DEFAULT WHERE IA.IDN_DESPACHO=@Despacho",
                    procesoXmlConnStringBuilder.InitialCatalog, sydeliaConnStringBuilder.InitialCatalog);
                // Inner join: items whose tariff position is not in SYDELIAPosicionesRes5 are left
                // out.
                return sqlConnection.Query<ArticuloConAnexo>(consulta, new { Despacho = despacho }).ToList();
            }
        }

        /// <summary>
        /// In Zaltano mode every column of clientes is read. Otherwise the MOA_CuitImportadores
        /// columns are aliased to the clientes property names, because Dapper maps columns to
        /// properties by name.
        /// </summary>
        public static List<clientes> BuscarImportadores()
        {
            using (SqlConnection sqlConnection = new SqlConnection(procesoXmlConnStringBuilder.ConnectionString))
            {
                sqlConnection.Open();
                string consulta;
                if (usarDatosZaltano) consulta = string.Format(@"SELECT * FROM {0}.DBO.clientes", zaltanoConnStringBuilder.InitialCatalog);
                else consulta = string.Format(@"SELECT Cuit=CuitImportador,Nombre=NombreImportador,Domicilio,Telefonos,email,CodigoTelefono FROM {0}.dbo.MOA_CuitImportadores",
                    procesoXmlConnStringBuilder.InitialCatalog);
                return sqlConnection.Query<clientes>(consulta).ToList();
            }
        }
        /// <summary>
        /// Finds the importer whose CUIT matches CUIT_IMPO_EXPO on the declaration's header.
        /// QueryFirstOrDefault gives null when nothing matches and the first row when several do.
        /// </summary>
        public static clientes BuscarImportador(string despacho)
        {
            using (SqlConnection sqlConnection = new SqlConnection(procesoXmlConnStringBuilder.ConnectionString))
            {
                sqlConnection.Open();
                string consulta;
                if (usarDatosZaltano)
                {
                    // The join crosses two catalogs, so both sides are collated to
                    // DATABASE_DEFAULT. The non-Zaltano query stays inside one catalog and
                    // compares the columns directly.
                    consulta = string.Format(@"SELECT * FROM {0}.DBO.clientes AS cli INNER JOIN {1}.DBO.CARATULA_CARATULA AS cc ON 
                        cc.CUIT_IMPO_EXPO COLLATE DATABASE_DEFAULT = cli.Cuit COLLATE DATABASE_DEFAULT WHERE cc.DESPACHO=@Despacho", zaltanoConnStringBuilder.InitialCatalog, procesoXmlConnStringBuilder.InitialCatalog);
                    return sqlConnection.QueryFirstOrDefault<clientes>(consulta, new { Despacho = despacho });
                }
                else
                {
                    consulta = string.Format(@"SELECT Cuit=CuitImportador,Nombre=NombreImportador,Domicilio,Telefonos,email,CodigoTelefono FROM {0}.DBO.MOA_CuitImportadores
                        as cli INNER JOIN {0}.DBO.CARATULA_CARATULA as cc ON cc.CUIT_IMPO_EXPO=CuitImportador WHERE cc.DESPACHO=@Despacho", procesoXmlConnStringBuilder.InitialCatalog);
                    return sqlConnection.QueryFirstOrDefault<clientes>(consulta, new { Despacho = despacho });
                }
            }
        }
        /// <summary>
        /// The seller is matched by exact name equality against COMPRADOR_VENDEDOR, not by an id. A
        /// differently spelled name yields null.
        /// </summary>
        public static vendedor BuscarVendedor(string despacho)
        {
            using (SqlConnection sqlConnection = new SqlConnection(procesoXmlConnStringBuilder.ConnectionString))
            {
                sqlConnection.Open();
                string consulta;
                if (usarDatosZaltano)
                {
                    consulta = string.Format(@"SELECT * FROM {0}.DBO.vendedor AS ven INNER JOIN {1}.DBO.CARATULA_CARATULA AS cc 
                        ON cc.COMPRADOR_VENDEDOR COLLATE DATABASE_DEFAULT = ven.nombre COLLATE DATABASE_DEFAULT WHERE cc.DESPACHO=@Despacho", zaltanoConnStringBuilder.InitialCatalog, procesoXmlConnStringBuilder.InitialCatalog);
                }
                else
                {
                    // The aliases nombre, domicilio and paisdelexportador rename the
                    // MOA_Vendedores columns to the vendedor property names, so Dapper can fill
                    // the object.
                    consulta = string.Format(@"SELECT nombre=NombreVendedor,domicilio=ven.Domicilio,paisdelexportador=ven.Pais FROM {0}.DBO.MOA_Vendedores
                        as ven INNER JOIN {0}.DBO.CARATULA_CARATULA as cc ON cc.COMPRADOR_VENDEDOR=ven.NombreVendedor WHERE cc.DESPACHO=@Despacho", procesoXmlConnStringBuilder.InitialCatalog);
                }
                return sqlConnection.QueryFirstOrDefault<vendedor>(consulta, new { Despacho = despacho });
            }
        }
        /// <summary>
        /// Reads the whole MOA_Vendedores table for the maintenance screens, with no filter or
        /// ordering.
        /// </summary>
        public static List<MOA_Vendedores> BuscarVendedoresABM()
        {
            using (SqlConnection sqlConnection = new SqlConnection(procesoXmlConnStringBuilder.ConnectionString))
            {
                sqlConnection.Open();
                string consulta = string.Format(@"SELECT * FROM {0}.dbo.MOA_Vendedores", procesoXmlConnStringBuilder.InitialCatalog);
                return sqlConnection.Query<MOA_Vendedores>(consulta).ToList();
            }
        }
        /// <summary>
        /// Reads the whole MOA_CuitImportadores table for the maintenance screens, with no filter
        /// or ordering.
        /// </summary>
        public static List<MOA_CuitImportadores> BuscarImportadoresABM()
        {
            using (SqlConnection sqlConnection = new SqlConnection(procesoXmlConnStringBuilder.ConnectionString))
            {
                sqlConnection.Open();
                string consulta = string.Format(@"SELECT * FROM {0}.dbo.MOA_CuitImportadores", procesoXmlConnStringBuilder.InitialCatalog);
                return sqlConnection.Query<MOA_CuitImportadores>(consulta).ToList();
            }
        }
        /// <summary>
        /// The INSERT has no column list. The eight values are placed by position and must follow
        /// the table's column order; the third and fourth columns always receive '' and 0.
        /// </summary>
        public static void AgregarImportador(MOA_CuitImportadores importador)
        {
            using (SqlConnection sqlConnection = new SqlConnection(procesoXmlConnStringBuilder.ConnectionString))
            {
                sqlConnection.Open();
                string consulta = string.Format(@"INSERT INTO {0}.dbo.MOA_CuitImportadores VALUES (@Cuit,@Nombre,'',0,@Domicilio,@Telefonos,@Email,@CodigoTel)",
                    procesoXmlConnStringBuilder.InitialCatalog);
                sqlConnection.Execute(consulta, new {
                    Cuit = importador.CuitImportador,
                    Nombre = importador.NombreImportador,
                    Domicilio = importador.Domicilio,
                    Telefonos = importador.Telefonos,
                    Email = importador.email,
                    CodigoTel = importador.CodigoTelefono
                });
            }
        }
        public static MOA_Vendedores BuscarVendedorPorNombre(string Nombre)
        {
            using (SqlConnection sqlConnection = new SqlConnection(procesoXmlConnStringBuilder.ConnectionString))
            {
                sqlConnection.Open();
                string consulta = string.Format(@"SELECT * FROM {0}.dbo.MOA_VENDEDORES WHERE NombreVendedor=@Nombre",
                    procesoXmlConnStringBuilder.InitialCatalog);
                return sqlConnection.QueryFirstOrDefault<MOA_Vendedores>(consulta, new { Nombre });
            }
        }
        /// <summary>
        /// Positional INSERT of four values, with the last column set to ''. Nothing here checks
        /// for an existing seller of the same name.
        /// </summary>
        public static void AgregarVendedor(string nombre, string pais, string domicilio)
        {
            using (SqlConnection connection = new SqlConnection(procesoXmlConnStringBuilder.ConnectionString))
            {
                connection.Open();
                string consulta = string.Format(@"INSERT INTO {0}.dbo.MOA_Vendedores VALUES (@Nombre,@Pais,@Domicilio,'')", procesoXmlConnStringBuilder.InitialCatalog);
                connection.Execute(consulta, new {Nombre=nombre,Pais=pais,Domicilio=domicilio});
            }
        }
        /// <summary>
        /// Overwrites CUIT, name and contact columns of the row with this Id. The affected-row
        /// count from Execute is discarded, so an unknown Id changes nothing and raises no error.
        /// </summary>
        public static void ModificarImportador(int id, MOA_CuitImportadores importador)
        {
            using (SqlConnection sqlConnection = new SqlConnection(procesoXmlConnStringBuilder.ConnectionString))
            {
                sqlConnection.Open();
                string consulta = string.Format(@"UPDATE {0}.dbo.MOA_CuitImportadores SET CuitImportador=@Cuit,NombreImportador=@Nombre,
                    Domicilio=@Domicilio,Telefonos=@Telefonos,email=@Email,CodigoTelefono=@CodigoTel WHERE Id=@Id", procesoXmlConnStringBuilder.InitialCatalog);
                sqlConnection.Execute(consulta, new {
                    Id=id,
                    Cuit = importador.CuitImportador,
                    Nombre = importador.NombreImportador,
                    Domicilio = importador.Domicilio,
                    Telefonos = importador.Telefonos,
                    Email = importador.email,
                    CodigoTel = importador.CodigoTelefono
                });
            }
        }
        /// <summary>
        /// Keeps CuitImportador and NombreImportador as they are and updates only address, phones,
        /// email and phone code. Every row sharing this CUIT is updated.
        /// </summary>
        public static void ModificarImportadorPorCuit(string cuit, MOA_CuitImportadores importador)
        {
            using (SqlConnection sqlConnection = new SqlConnection(procesoXmlConnStringBuilder.ConnectionString))
            {
                sqlConnection.Open();
                string consulta = string.Format(@"UPDATE {0}.dbo.MOA_CuitImportadores SET
                    Domicilio=@Domicilio,Telefonos=@Telefonos,email=@Email,CodigoTelefono=@CodigoTel WHERE CuitImportador=@Cuit",
                    procesoXmlConnStringBuilder.InitialCatalog);
                sqlConnection.Execute(consulta, new
                {
                    Cuit = cuit,
                    Domicilio = importador.Domicilio,
                    Telefonos = importador.Telefonos,
                    Email = importador.email,
                    CodigoTel = importador.CodigoTelefono
                });
            }
        }
        /// <summary>
        /// Rewrites name, country and address of the seller with this Id. The fourth column set on
        /// insert is left unchanged.
        /// </summary>
        public static void ModificarVendedor(int id, string nombre, string pais, string domicilio)
        {
            using (SqlConnection connection = new SqlConnection(procesoXmlConnStringBuilder.ConnectionString))
            {
                connection.Open();
                string consulta = string.Format(@"UPDATE {0}.dbo.MOA_VENDEDORES SET NombreVendedor=@Nombre,Pais=@Pais,Domicilio=@Domicilio
                    WHERE Id=@Id", procesoXmlConnStringBuilder.InitialCatalog);
                connection.Execute(consulta, new {Id=id, Nombre = nombre, Domicilio=domicilio, Pais = pais });
            }
        }
        /// <summary>
        /// Deletes by Id. An unknown Id deletes nothing and raises no error.
        /// </summary>
        public static void EliminarImportador(int id)
        {
            using (SqlConnection sqlConnection = new SqlConnection(procesoXmlConnStringBuilder.ConnectionString))
            {
                sqlConnection.Open();
                string consulta = string.Format(@"DELETE FROM {0}.dbo.MOA_CuitImportadores WHERE Id=@Id",procesoXmlConnStringBuilder.InitialCatalog);
                sqlConnection.Execute(consulta, new { Id=id});
            }
        }
        /// <summary>
        /// Deletes by Id. An unknown Id deletes nothing and raises no error.
        /// </summary>
        public static void EliminarVendedor(int id)
        {
            using (SqlConnection sqlConnection = new SqlConnection(procesoXmlConnStringBuilder.ConnectionString))
            {
                sqlConnection.Open();
                string consulta = string.Format(@"DELETE FROM {0}.dbo.MOA_Vendedores WHERE Id=@Id", procesoXmlConnStringBuilder.InitialCatalog);
                sqlConnection.Execute(consulta, new { Id = id });
            }
        }
        /// <summary>
        /// Returns every row of MOA_CuitEmpresaConsulta. The query text is built before the
        /// connection opens, since it depends only on the catalog name.
        /// </summary>
        public static List<MOA_CuitEmpresaConsulta> BuscarCuitConsulta()
        {
            string consulta = string.Format(@"SELECT * FROM {0}.[dbo].[MOA_CuitEmpresaConsulta]",
                procesoXmlConnStringBuilder.InitialCatalog);
            using (SqlConnection sqlConnection = new SqlConnection(procesoXmlConnStringBuilder.ConnectionString))
            {
                sqlConnection.Open();
                return sqlConnection.Query<MOA_CuitEmpresaConsulta>(consulta).ToList();
            }
        }

        /// <summary>
        /// Positional INSERT of CUIT, name and a fixed '' third column.
        /// </summary>
        public static void AgregarCuitEmpresaConsulta(string cuit, string nombre)
        {
            string consulta = string.Format(@"INSERT INTO {0}.[dbo].[MOA_CuitEmpresaConsulta] VALUES (@Cuit,@Nombre,'')",
                procesoXmlConnStringBuilder.InitialCatalog);
            using (SqlConnection sqlConnection = new SqlConnection(procesoXmlConnStringBuilder.ConnectionString))
            {
                sqlConnection.Open();
                sqlConnection.Execute(consulta, new { Cuit = cuit, Nombre = nombre });
            }
        }
        /// <summary>
        /// Deletes one query-CUIT row by Id. An unknown Id deletes nothing.
        /// </summary>
        public static void EliminarCuitEmpresaConsulta(int id)
        {
            string consulta = string.Format(@"DELETE FROM {0}.[dbo].[MOA_CuitEmpresaConsulta] WHERE Id=@Id",
                procesoXmlConnStringBuilder.InitialCatalog);
            using (SqlConnection sqlConnection = new SqlConnection(procesoXmlConnStringBuilder.ConnectionString))
            {
                sqlConnection.Open();
                sqlConnection.Execute(consulta, new { Id = id});
            }
        }
        /// <summary>
        /// Builds an item's description from its SIMI-DESC-MERC complementary info rows. Each VALOR
        /// goes into a ten-slot array at the index given by the last character of its CODIGO, and
        /// the slots are then joined in index order.
        /// </summary>
        static string BuscarInfComplementaria(string despacho, string item)
        {
            // Ten slots cover final digits 0 to 9. A later row with the same final digit
            // overwrites the earlier value.
            string[] codigosExtranjeros = new string[10];
            using (SqlConnection connection = new SqlConnection(procesoXmlConnStringBuilder.ConnectionString))
            using (SqlCommand command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = string.Format(@"SELECT CODIGO,VALOR FROM {0}.DBO.ITEMS_INFORMACION_COMPLEMENTARIAS WHERE 
                    IDN_DESPACHO=@Despacho AND IDN_ITEM=@Item AND CODIGO LIKE 'SIMI-DESC-MERC%'", procesoXmlConnStringBuilder.InitialCatalog);
                command.Parameters.AddWithValue("@Despacho", despacho);
                command.Parameters.AddWithValue("@Item", item);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string codigo = reader["CODIGO"].ToString();
                        // A CODIGO whose last character is not a digit makes int.Parse throw
                        // FormatException. Example: rows ending in 2 with 'B' and in 0 with 'A'
                        // fill slots 2 and 0, and the join below yields "AB".
                        codigosExtranjeros[int.Parse(codigo.Substring(codigo.Length-1, 1))] = reader["VALOR"].ToString();
                    }
                }
            }
            string codigos = "";
            // Slots are concatenated with no separator, and empty or whitespace-only values are
            // skipped. An item with no matching rows returns "".
            for (int i = 0; i < codigosExtranjeros.Length; i++)
            {
                if (!string.IsNullOrWhiteSpace(codigosExtranjeros[i])) codigos += codigosExtranjeros[i];
            }
            return codigos;
        }
        //format descripcion
        //0 codigos en castellano
        //1 codigos en castellano con NCM
        //2 Con numero de articulo
        //3 Con numero de articulo y posicion
        //4 Marc, Modelo unidad cantidad y NCM
        public static string GetDescripcion(IList<ArticuloConAnexo> articulos,int formatoDescripcion)
        {
            // Each format queries the database once or more per article, so the cost grows with
            // the number of articles. Any value outside 0 to 4 throws.
            switch (formatoDescripcion)
            {
                case 0:
                    return BuscarDescripcion(articulos);
                case 1:
                    return BuscarDescripcionConNCM(articulos);
                case 2:
                    return BuscarDescripcionConNroArticulo(articulos,false);
                case 3:
                    return BuscarDescripcionConNroArticulo(articulos, true);
                case 4:
                    return BuscarMarcaModeloUnidadCantidadNCMSufijos(articulos);
                default:
                    throw new Exception("Formato descripción desconocido");
            }
        }
        
        /// <summary>
        /// Loads the unit table once, from the Zaltano catalog or the local one. It then queries
        /// the subitems of each article and writes one line per subitem with brand, model, unit,
        /// quantity, NCM and the raw suffix string. An article with no subitems adds nothing.
        /// </summary>
        static string BuscarMarcaModeloUnidadCantidadNCMSufijos(IList<ArticuloConAnexo> articulos)
        {
            using (SqlConnection connection = new SqlConnection(procesoXmlConnStringBuilder.ConnectionString))
            {
                connection.Open();
                StringBuilder descripcion = new StringBuilder();
                List<unidad> unidades;
                if (UsandoDatosZaltano)
                {
                    string consulta = string.Format(@"SELECT * FROM {0}.dbo.unidades",zaltanoConnStringBuilder.InitialCatalog);
                    unidades = connection.Query<unidad>(consulta).ToList();
                }
                else
                {
                    string consulta = string.Format(@"SELECT * FROM {0}.dbo.unidades", procesoXmlConnStringBuilder.InitialCatalog);
                    unidades = connection.Query<unidad>(consulta).ToList();
                }
                string consultaSubitems = string.Format(@"SELECT * FROM {0}.dbo.ITEMS_SUBITEMS WHERE IDN_DESPACHO=@Despacho AND IDN_ITEM=@NroItem", procesoXmlConnStringBuilder.InitialCatalog);
                foreach (var articulo in articulos)
                {
                    // First throws InvalidOperationException when UNIDAD_DECLARADA matches no unit
                    // id, which aborts the whole description.
                    unidad unidad = unidades.First(u => u.id == articulo.UNIDAD_DECLARADA);
                    
                    //item subitems
                    var subitems = connection.Query<ITEMS_SUBITEMS>(consultaSubitems, new { Despacho = articulo.IDN_DESPACHO, NroItem = articulo.NRO_ITEM }).ToList();
                    // The subitem query reuses the one open connection and the same SQL text for
                    // every article, changing only the parameters.
                    foreach (var subitem in subitems)
                    {
                        
                        descripcion.Append("Mar:");
                        descripcion.Append(ExtraerSufijo("AA", subitem.SUFIJOS_DE_VALOR));
                        descripcion.Append(" Mod:");
                        // The model comes from the AB suffix. When that is absent, AI is used
                        // instead, the same rule BuscarNrosArticulos follows.
                        string modelo = ExtraerSufijo("AB", subitem.SUFIJOS_DE_VALOR);
                        if (modelo == "") modelo = ExtraerSufijo("AI", subitem.SUFIJOS_DE_VALOR);
                        descripcion.Append(modelo);
                        descripcion.Append(" Unid:");
                        descripcion.Append(unidad.Descripcion);
                        descripcion.Append(" Cant:");
                        // Subitem "0000" takes its quantity from the article rather than from the
                        // subitem row.
                        if (subitem.NRO_SUBITEM == "0000") descripcion.Append(articulo.CANTIDAD_DECLARADA.ToString());
                        else descripcion.Append(subitem.CANTIDAD_DECLARADA.ToString());
                        descripcion.Append(" NCM:");
                        descripcion.Append(articulo.POSICION_ARANCELARIA);
                        descripcion.Append(" Suf:");
                        descripcion.Append(subitem.SUFIJOS_DE_VALOR);
                        descripcion.Append(Environment.NewLine);
                    }
                }
                return descripcion.ToString();
            }
        }
        /// <summary>
        /// Joins each article's complementary info. Up to 15 articles go one per line. With more,
        /// articles are paired per line: for 17 articles, i=1 adds " - ", i=2 a newline, and so on,
        /// giving lines of two.
        /// </summary>
        static string BuscarDescripcion(IList<ArticuloConAnexo> articulos)
        {
            string descripcion = "";
            for (int i = 0; i < articulos.Count; i++)
            {
                if (i > 0)
                {
                    if (articulos.Count <= 15) descripcion += Environment.NewLine; //si se pasa esto entonces la dividen en dos
                    else if (i % 2 == 0) descripcion += Environment.NewLine;
                    else descripcion += " - ";
                }
                ArticuloConAnexo articulo = articulos[i];
                // Each article opens its own connection inside BuscarInfComplementaria.
                string infComplementaria = BuscarInfComplementaria(articulo.IDN_DESPACHO, articulo.NRO_ITEM);
                descripcion += infComplementaria;
            }
            return descripcion;
        }
        /// <summary>
        /// Returns the text between "prefix(" and the next ")". The +3 skips the two-letter prefix
        /// and the parenthesis, so it only lines up for two-character prefixes, which is all that
        /// the callers pass. Example: "AA(ACME) AB(X1)" with "AB" gives "X1".
        /// </summary>
        static string ExtraerSufijo(string prefijo, string sufijos)
        {
            string prefijoCompleto = prefijo + "(";
            if (sufijos != null && sufijos.Contains(prefijoCompleto))
            {
                string textoParcialSufijos = sufijos.Substring(sufijos.IndexOf(prefijoCompleto) + 3);
                // Takes text up to the first ")" after the prefix; if that ")" is missing, IndexOf
                // returns -1 and Substring throws. A null sufijos gives "".
                return textoParcialSufijos.Substring(0, textoParcialSufijos.IndexOf(")"));
            }
            return "";
        }
        /// <summary>
        /// Collects one model code per subitem of an item: AB if present, otherwise AI. Subitems
        /// with a null suffix column, or with neither prefix, add nothing.
        /// </summary>
        static List<string> BuscarNrosArticulos(string despacho, string item)
        {
            List<string> codigos = new List<string>();
            using (SqlConnection conexion = new SqlConnection(procesoXmlConnStringBuilder.ConnectionString))
            using (SqlCommand comando = conexion.CreateCommand())
            {
                conexion.Open();
                comando.CommandText = string.Format(@"SELECT SUFIJOS_DE_VALOR FROM {0}.DBO.ITEMS_SUBITEMS WHERE IDN_DESPACHO=@Despacho 
                    AND IDN_ITEM=@Item", procesoXmlConnStringBuilder.InitialCatalog);
                comando.Parameters.Add("@Despacho", despacho);
                comando.Parameters.Add("@Item", item);
                using (SqlDataReader reader = comando.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (!Convert.IsDBNull(reader["SUFIJOS_DE_VALOR"]))
                        {
                            string sufijos = Convert.ToString(reader["SUFIJOS_DE_VALOR"]);
                            // ExtraerSufijo returns "" both for a missing prefix and for an empty
                            // "AB()", so both fall through to AI.
                            string sufijo = ExtraerSufijo("AB", sufijos);
                            if (sufijo == "")
                            {
                                sufijo = ExtraerSufijo("AI", sufijos);
                                if (sufijo != "") codigos.Add(sufijo);
                            }
                            else
                            {
                                codigos.Add(sufijo);
                            }
                        }
                    }
                    return codigos;
                }
            }
        }
        /// <summary>
        /// Same joining rules as BuscarDescripcion, with a space and the article's tariff position
        /// added after each article's text.
        /// </summary>
        static string BuscarDescripcionConNCM(IList<ArticuloConAnexo> articulos)
        {
            string descripcion = "";
            for (int i = 0; i < articulos.Count; i++)
            {
                if (i > 0)
                {
                    if (articulos.Count <= 15) descripcion += Environment.NewLine; //si se pasa esto entonces la dividen en dos
                    else if (i % 2 == 0) descripcion += Environment.NewLine;
                    else descripcion += " - ";
                }
                ArticuloConAnexo articulo = articulos[i];
                string infComplementaria = BuscarInfComplementaria(articulo.IDN_DESPACHO, articulo.NRO_ITEM);
                descripcion = descripcion + infComplementaria + " " + articulo.POSICION_ARANCELARIA;
            }
            return descripcion;
        }
        /// <summary>
        /// Two queries per article are run up front, one for the complementary info and one for the
        /// model codes. The switch to compact output depends on the total count of codes across all
        /// articles, not on the article count.
        /// </summary>
        static string BuscarDescripcionConNroArticulo(IList<ArticuloConAnexo> articulos, bool conNcm)
        {
            string descripcion = "";
            var arts = articulos.Select(a => new { articulo = a, infComp = BuscarInfComplementaria(a.IDN_DESPACHO, a.NRO_ITEM), nrosArticulos = BuscarNrosArticulos(a.IDN_DESPACHO, a.NRO_ITEM) }).ToList();
            // Example: three articles with 6 codes each give 18 codes, which is more than 15, so
            // the compact layout below is used. With 6 codes in total, the one-line-per-code
            // layout at the end is used.
            if (arts.SelectMany(a => a.nrosArticulos).Count() > 15)
            {
                // Compact layout: each code is written as "code info" plus optional NCM, followed
                // by " - ". Articles then alternate between a " - " join and a line break at even
                // indexes, so two articles share a line.
                for (int i = 0; i < arts.Count; i++)
                {
                    if (i > 0)
                    {
                        if (i % 2 == 0) descripcion = descripcion + " " + Environment.NewLine;
                        else descripcion += " - ";
                    }
                    ArticuloConAnexo articulo = arts[i].articulo;
                    string infComp = arts[i].infComp;
                    // An article with no codes writes nothing of its own but still receives the
                    // separator chosen for its index.
                    foreach (string codigo in arts[i].nrosArticulos)
                    {
                        descripcion = descripcion + codigo + " " + infComp;
                        if(conNcm) descripcion = descripcion + " " + articulo.POSICION_ARANCELARIA + " - ";
                        else descripcion += " - ";
                    }
                }
                return descripcion;
            }
            // Normal layout: one line per code, "code info " and the NCM when conNcm is true.
            for (int i = 0; i < arts.Count; i++)
            {
                ArticuloConAnexo articulo = arts[i].articulo;
                string infComp = arts[i].infComp;
                foreach (string codigo in arts[i].nrosArticulos)
                {
                    descripcion = descripcion + codigo + " " + infComp + " ";
                    if (conNcm) descripcion += articulo.POSICION_ARANCELARIA;
                    descripcion += Environment.NewLine;
                }
            }
            return descripcion;
        }

        /// <summary>
        /// Concatenates the text inside AM(...) from every matching subitem. Codes from one article
        /// run together with no separator, and articles are separated by a space.
        /// </summary>
        public static string BuscarCodigoVin(IEnumerable<ArticuloConAnexo> articulos)
        {
            string codigos = "";
            foreach (ArticuloConAnexo articulo in articulos)
            {
                // The space is added before the article is queried, so a later article with no AM(
                // subitem still leaves a trailing space.
                if (codigos != "") codigos += " ";
                using (SqlConnection conexion = new SqlConnection(procesoXmlConnStringBuilder.ConnectionString))
                using (SqlCommand comando = conexion.CreateCommand())
                {
                    conexion.Open();
                    comando.CommandText = string.Format(@"SELECT SUFIJOS_DE_VALOR FROM {0}.dbo.ITEMS_SUBITEMS WHERE IDN_DESPACHO=@Despacho AND 
                        IDN_ITEM=@Item AND CHARINDEX('AM(',SUFIJOS_DE_VALOR)>0", procesoXmlConnStringBuilder.InitialCatalog);
                    comando.Parameters.Add("@Despacho", articulo.IDN_DESPACHO);
                    comando.Parameters.Add("@Item", articulo.NRO_ITEM);
                    using (SqlDataReader reader = comando.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string sufijos = reader["SUFIJOS_DE_VALOR"].ToString();
                            // Example: "AL(1) AM(X9) AN(2)" gives iniVin just after "AM(" and
                            // finVin at the following ")", extracting "X9".
                            int iniVin = sufijos.IndexOf("AM(") + 3;
                            int finVin = sufijos.IndexOf(")", iniVin);
                            codigos += sufijos.Substring(iniVin, finVin - iniVin);
                        }
                    }
                }
            }
            return codigos;
        }
        /// <summary>
        /// Same procedure as BuscarCodigoVin, but for the text inside AS(...), with the same space
        /// and ")" rules.
        /// </summary>
        public static string BuscarChas(IEnumerable<ArticuloConAnexo> articulos)
        {
            string codigos = "";
            foreach (ArticuloConAnexo articulo in articulos)
            {
                if (codigos != "") codigos += " ";
                using (SqlConnection conexion = new SqlConnection(procesoXmlConnStringBuilder.ConnectionString))
                using (SqlCommand comando = conexion.CreateCommand())
                {
                    conexion.Open();
                    comando.CommandText = string.Format(@"SELECT SUFIJOS_DE_VALOR FROM {0}.dbo.ITEMS_SUBITEMS WHERE IDN_DESPACHO=@Despacho AND 
                        IDN_ITEM=@Item AND CHARINDEX('AS(',SUFIJOS_DE_VALOR)>0", procesoXmlConnStringBuilder.InitialCatalog);
                    comando.Parameters.AddWithValue("@Despacho", articulo.IDN_DESPACHO);
                    comando.Parameters.AddWithValue("@Item", articulo.NRO_ITEM);
                    using (SqlDataReader reader = comando.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string sufijos = reader["SUFIJOS_DE_VALOR"].ToString();
                            int iniVin = sufijos.IndexOf("AS(") + 3;
                            int finVin = sufijos.IndexOf(")", iniVin);
                            codigos += sufijos.Substring(iniVin, finVin - iniVin);
                        }
                    }
                }
            }
            return codigos;
        }

        /// <summary>
        /// QueryFirst throws InvalidOperationException when the declaration does not exist, unlike
        /// the QueryFirstOrDefault lookups above, which return null.
        /// </summary>
        public static CARATULA_CARATULA SelectDatosDespacho(string Despacho)
        {
            using (SqlConnection conexion = new SqlConnection(procesoXmlConnStringBuilder.ConnectionString))
            {
                conexion.Open();
                string consulta = string.Format("SELECT * FROM {0}.DBO.CARATULA_CARATULA WHERE DESPACHO=@Despacho", procesoXmlConnStringBuilder.InitialCatalog);
                return conexion.QueryFirst<CARATULA_CARATULA>(consulta, new { Despacho = Despacho });
            }
        }
        /// <summary>
        /// Joins declaration headers with Operacion in the database named literally
        /// AplicacionEnviarPDFLNA, not one taken from a builder. Only rows with a non-empty
        /// NroTicket are kept. BETWEEN includes both bounds, and results are ordered by
        /// officialization date.
        /// </summary>
        public static List<importDatos.DAL.FilaReporteExcel> SelectDespachosReporteExcel(DateTime FechaOficDesde, DateTime FechaOficHasta)
        {
            using (SqlConnection conexion = new SqlConnection(procesoXmlConnStringBuilder.ConnectionString))
            {
                conexion.Open();
                string consulta = string.Format(@"SELECT Despacho=cc.DESPACHO,CuitImpo=cc.CUIT_IMPO_EXPO,NombreImpo=cc.NOMBRE_IMPO_EXPO,
                    FechaOfic=cc.FECHA_OFICIALIZACION,app.NroTicket,app.FechaTicket FROM {0}.dbo.CARATULA_CARATULA AS cc INNER JOIN AplicacionEnviarPDFLNA.dbo.Operacion AS app
                    ON cc.DESPACHO COLLATE DATABASE_DEFAULT = app.Despacho COLLATE DATABASE_DEFAULT WHERE 
                    cc.FECHA_OFICIALIZACION BETWEEN @FechaOficDesde AND @FechaOficHasta AND app.NroTicket IS NOT NULL and app.NroTicket!=''
                    ORDER BY cc.FECHA_OFICIALIZACION",
                    procesoXmlConnStringBuilder.InitialCatalog);
                return conexion.Query<importDatos.DAL.FilaReporteExcel>(consulta, new { FechaOficDesde = FechaOficDesde, FechaOficHasta = FechaOficHasta }).ToList();
            }
        }
        /// <summary>
        /// Returns SIMI declarations as a DataTable. Upload data comes from a LEFT JOIN, so
        /// declarations without an Operacion row still appear, with null app columns. TieneSYDELIA
        /// is 1 when any item's tariff position is in the SYDELIA table.
        /// </summary>
        public static DataTable SelectDespachos(DateTime fechaOficDesde, DateTime fechaOficHasta,
            string despacho, string nombreImpoExpo, string nroCarpeta, DateTime? fechaSubidaDesde, DateTime? fechaSubidaHasta)
        {
            using (SqlConnection conexion = new SqlConnection(procesoXmlConnStringBuilder.ConnectionString))
            using (SqlCommand comando = conexion.CreateCommand())
            {
                conexion.Open();
                // When @Despacho is '' the officialization range applies, plus optional substring
                // filters on folder and importer name. When it is not empty, only the substring
                // match on DESPACHO applies and those filters are ignored. The upload-date range
                // is skipped only when both bounds are NULL.
                string consulta = string.Format(@"SELECT cc.*,app.FechaSubida,app.Estado,app.NroTicket,app.MensajeEstado,
                TieneSYDELIA=CASE WHEN EXISTS (SELECT * FROM {0}.DBO.ITEMS_ARTICULOS AS IA INNER JOIN {1}.DBO.SYDELIAPosicionesRes5 AS SYDELIA ON IA.POSICION_ARANCELARIA COLLATE DATABASE_DEFAULT =SYDELIA.posicion COLLATE DATABASE_DEFAULT
                WHERE IA.IDN_DESPACHO=cc.DESPACHO) THEN 1 ELSE 0 END
                FROM {0}.DBO.CARATULA_CARATULA AS cc 
                LEFT JOIN AplicacionEnviarPDFLNA.dbo.Operacion AS app ON cc.DESPACHO COLLATE DATABASE_DEFAULT = app.Despacho COLLATE DATABASE_DEFAULT WHERE 
                cc.DESTINACION='SIMI' AND ((@FechaSubidaDesde IS NULL AND @FechaSubidaHasta IS NULL) OR (app.FechaSubida>=@FechaSubidaDesde AND app.FechaSubida<=@FechaSubidaHasta))
                AND ((@Despacho='' AND (cc.FECHA_OFICIALIZACION>=@FechaOficDesde AND cc.FECHA_OFICIALIZACION<=@FechaOficHasta) AND (@NroCarpeta='' OR cc.IDENTIFICADOR_PROPIO LIKE '%'+@NroCarpeta+'%') AND (@NombreImpoExpo='' OR cc.NOMBRE_IMPO_EXPO LIKE '%'+@NombreImpoExpo+'%'))
                OR (@Despacho!='' AND cc.DESPACHO LIKE '%'+@Despacho+'%')) ORDER BY cc.FECHA_OFICIALIZACION DESC", procesoXmlConnStringBuilder.InitialCatalog, sydeliaConnStringBuilder.InitialCatalog);
                comando.CommandText = consulta;
                comando.Parameters.AddWithValue("@FechaOficDesde", fechaOficDesde);
                comando.Parameters.AddWithValue("@FechaOficHasta", fechaOficHasta);
                // Null texts become '' so the @X='' tests in the query switch those filters off.
                comando.Parameters.AddWithValue("@Despacho", despacho ?? "");
                comando.Parameters.AddWithValue("@NombreImpoExpo", nombreImpoExpo ?? "");
                comando.Parameters.AddWithValue("@NroCarpeta", nroCarpeta ?? "");
                // A bound that is null is sent as DBNull.Value, because ADO.NET omits a parameter
                // whose Value is null. If only one bound is given, the comparison with NULL is
                // unknown and no row passes the upload filter.
                if (fechaSubidaDesde.HasValue)
                    comando.Parameters.AddWithValue("@FechaSubidaDesde", fechaSubidaDesde);
                else
                    comando.Parameters.AddWithValue("@FechaSubidaDesde", DBNull.Value);

                if (fechaSubidaHasta.HasValue)
                    comando.Parameters.AddWithValue("@FechaSubidaHasta", fechaSubidaHasta);
                else
                    comando.Parameters.AddWithValue("@FechaSubidaHasta", DBNull.Value);

                // Raises the timeout to 120 seconds from the ADO.NET default of 30, since the
                // EXISTS subquery runs for every header row.
                comando.CommandTimeout = 120;
                // The connection is already open, so Fill uses it as it is. The table's columns
                // are cc.* plus the app columns and TieneSYDELIA.
                using (SqlDataAdapter adapter = new SqlDataAdapter(comando))
                {
                    System.Data.DataTable dt = new System.Data.DataTable();
                    adapter.Fill(dt);
                    return dt;
                }
            }
        }
        public static void AsignarImportadorADespacho(string Despacho,string Cuit,string Nombre)
        {
            using (SqlConnection connection = new SqlConnection(procesoXmlConnStringBuilder.ConnectionString))
            {
                connection.Open();
                string consulta = string.Format("UPDATE {0}.dbo.CARATULA_CARATULA SET CUIT_IMPO_EXPO=@Cuit,NOMBRE_IMPO_EXPO=@Nombre WHERE DESPACHO=@Despacho",
                    procesoXmlConnStringBuilder.InitialCatalog);
                connection.Execute(consulta, new { Despacho, Cuit, Nombre });
            }
        }
    }

}

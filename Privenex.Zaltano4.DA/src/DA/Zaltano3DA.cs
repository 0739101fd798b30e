/*
 * Reads whole tables from SQL Server with Dapper and returns them as entity lists whose readable
 * and writable string properties are trimmed. Each public method opens its own connection, runs
 * its SELECTs one after another on it, and closes it when the using block ends. Most queries drop
 * rows whose key or name columns are blank after trimming. TrimStrings materializes each result
 * and trims the objects in place through reflection.
 */
using Privenex.Zaltano4.DA.Entidades.SQL;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

namespace Privenex.Zaltano4.DA
{
    public class Zaltano3DA
    {
        /// <summary>
        /// Each method creates and opens a fresh connection from this string, so no connection is
        /// held between calls.
        /// </summary>
        private readonly string connectionString;

        public Zaltano3DA(string connectionString)
        {
            this.connectionString = connectionString;
        }
        /// <summary>
        /// Loads four tables in full, with no filter, and holds them all in memory at once.
        /// </summary>
        public async Task<(IEnumerable<caratula> Caratulas, IEnumerable<subitems> SubItems, IEnumerable<prorrateo> Prorrateos, IEnumerable<FACTURAS> Facturas)> SelectCaratulas()
        {
            using (var connection = new SqlConnection(connectionString))
            {
                await connection.OpenAsync();
                var caratulas = await connection.QueryAsync<caratula>("SELECT * FROM caratula");
                var subitems = await connection.QueryAsync<subitems>("SELECT * FROM subitems");
                var facturas = await connection.QueryAsync<FACTURAS>("SELECT * FROM FACTURAS");
                var prorrateos = await connection.QueryAsync<prorrateo>("SELECT * FROM prorrateo");

                // The tuple order (Caratulas, SubItems, Prorrateos, Facturas) matches the named
                // elements, even though facturas was queried before prorrateos.
                return (TrimStrings(caratulas), TrimStrings(subitems), TrimStrings(prorrateos), TrimStrings(facturas));
            }
        }
        public async Task<IEnumerable<vendedor>> SelectVendedores()
        {
            using (var connection = new SqlConnection(connectionString))
            {
                await connection.OpenAsync();
                // In SQL Server a NULL Codigo makes the comparison unknown, so rows with NULL are
                // excluded too, not just those that are blank or all spaces.
                var data = await connection.QueryAsync<vendedor>("SELECT * FROM vendedor WHERE RTRIM(LTRIM(Codigo))!=''");

                return TrimStrings(data);
            }
        }
        public async Task<IEnumerable<despadu>> SelectDespachantes()
        {
            using (var connection = new SqlConnection(connectionString))
            {
                await connection.OpenAsync();
                var despachantes = await connection.QueryAsync<despadu>("SELECT * FROM despadu WHERE RTRIM(LTRIM(Cuit))!=''");

                return TrimStrings(despachantes);
            }
        }
        /// <summary>
        /// Client rows are filtered on both Cuit and Nombre, while DIB is read unfiltered.
        /// </summary>
        public async Task<(IEnumerable<clientes> Importadores, IEnumerable<DIB> ImportadoresDiba)> SelectImportadores()
        {
            using (var connection = new SqlConnection(connectionString))
            {
                await connection.OpenAsync();
                // A row is kept only if Cuit and Nombre are both non-null and non-blank after
                // trimming.
                var importadores = await connection.QueryAsync<clientes>("SELECT * FROM clientes WHERE RTRIM(LTRIM(Cuit))!='' AND RTRIM(LTRIM(Nombre))!=''");
                var importadoresDIBA = await connection.QueryAsync<DIB>("SELECT * FROM DIB");

                return (TrimStrings(importadores), TrimStrings(importadoresDIBA));
            }
        }
        public async Task<(IEnumerable<catalogo> Catalogos, IEnumerable<catarticulos> Articulos, IEnumerable<articulo_ventaja> VentajasArticulos, IEnumerable<articulo_informacion> InfoArticulos)> SelectCatalogos()
        {
            using (var connection = new SqlConnection(connectionString))
            {
                await connection.OpenAsync();
                var catalogos = await connection.QueryAsync<catalogo>("SELECT * FROM catalogo WHERE RTRIM(LTRIM(idcatalogo))!=''");
                // Articles, advantages and info rows each require both a catalog id and an article
                // id to be non-blank.
                var articulos = await connection.QueryAsync<catarticulos>("SELECT * FROM catarticulos WHERE RTRIM(LTRIM(IdCatalogo))!='' AND RTRIM(LTRIM(IDARTICULO))!=''");
                var ventajasArticulos = await connection.QueryAsync<articulo_ventaja>("SELECT * FROM articulo_ventaja WHERE RTRIM(LTRIM(idcatalogo))!='' AND RTRIM(LTRIM(idarticulo))!=''");
                var infoArticulos = await connection.QueryAsync<articulo_informacion>("SELECT * FROM articulo_informacion WHERE RTRIM(LTRIM(idcatalogo))!='' AND RTRIM(LTRIM(idarticulo))!=''");

                return (TrimStrings(catalogos), TrimStrings(articulos), TrimStrings(ventajasArticulos), TrimStrings(infoArticulos));
            }
        }
        /// <summary>
        /// Copies the results into a list and, for each object, replaces every string property with
        /// its trimmed value. For example, " ABC " becomes "ABC" and null stays null. The same
        /// object instances are returned, modified in place, in the materialized list.
        /// </summary>
        private IEnumerable<T> TrimStrings<T>(IEnumerable<T> objects)
        {
            var listObjects = objects.ToList();
            // The property set is computed once per type. Properties without a setter are skipped,
            // because SetValue would fail on them.
            var properties = typeof(T).GetProperties().Where(x => x.PropertyType == typeof(string) && x.CanRead && x.CanWrite);
            foreach (var o in listObjects)
            {
                foreach (var p in properties)
                {
                    var obj = (string)p.GetValue(o);
                    obj = obj?.Trim();
                    p.SetValue(o, obj);
                }
            }
            return listObjects;
        }
    }
}

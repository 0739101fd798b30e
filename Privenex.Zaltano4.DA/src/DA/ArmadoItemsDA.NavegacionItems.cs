/*
 * Looks up the first, previous, next or last row of a table within one interno, ordered by id, and
 * returns that row together with the SQL text it ran. NavegarItemAsync picks the query, quotes the
 * table name through CitarTabla, and runs it with Dapper on a connection from ObtenerConexion.
 * Dispose only marks the object as disposed.
 */
using Privenex.Zaltano4.ArmadoItems;
using Privenex.Zaltano4.ArmadoItems.SQL;
using Privenex.Zaltano4.ArmadoItems.Procesos;
using Privenex.Zaltano4.DA.Entidades.SQL;
using Dapper;
using System;
using System.Linq;
using Privenex.Util.Ale;
using Privenex.Zaltano4.ArmadoItems.Rensatix;
using Privenex.Zaltano4.ArmadoItems.Navegacion;
using System.Threading.Tasks;

namespace Privenex.Zaltano4.DA
{
    /// <summary>
    /// Clase de acceso a datos de Zaltano 4
    /// </summary>
    public partial class ArmadoItemsDA : IDisposable
    {
        /// <summary>
        /// Navegar a un ítem
        /// </summary>
        /// <param name="parametros"></param>
        /// <returns></returns>
        public async Task<Resultado> NavegarItemAsync(Parametros parametros)
        {
            var navegacion = parametros.navegacion;
            var resultado = new Resultado();
            object argumentos = null;
            var s = "";

            // Only the "item" object builds a query here. The inner switch then picks one of four
            // TOP 1 queries by operation; each is limited to the current interno and skips rows
            // whose NROITEM is '000000'.
            switch (navegacion.encurso.objeto)
            {
                // La navegación tiene que ser de item a item. Único caso normal.

                case "item":
                    // A table name cannot be passed as a SQL parameter, so it is concatenated into
                    // the text after CitarTabla brackets each part. interno and id still travel as
                    // Dapper parameters.
                    var tabla = CitarTabla(parametros.tabla);
                    switch (navegacion.operacion)
                    {
                        // Lowest id for the interno: with ids 5, 8 and 12 it returns the row with
                        // id 5.
                        case "primer_item":
                            s =
@"SELECT TOP 1 " + tabla + @".* FROM " + tabla + @"
WHERE
	interno = @interno
    AND NROITEM <> '000000'
ORDER BY
	id
";
                            argumentos = new { interno = navegacion.contexto.interno };
						break;

                        // Highest id below the current one: from id 8 it returns 5, and from id 5
                        // no row matches.
                        case "item_anterior":
							s =
@"SELECT TOP 1 " + tabla + @".* FROM " + tabla + @"
WHERE
	interno = @interno
	AND NROITEM <> '000000'
    AND id < @id
ORDER BY
	id DESC
";
                            argumentos = new { interno = navegacion.contexto.interno, id = navegacion.contexto.id };
                            break;

                        // Lowest id above the current one: from id 8 it returns 12, and from id 12
                        // no row matches.
                        case "item_posterior":
							s =
@"SELECT TOP 1 " + tabla + @".* FROM " + tabla + @"
WHERE
	interno = @interno
	AND NROITEM <> '000000'
    AND id > @id
ORDER BY
	id
";

							argumentos = new { interno = navegacion.contexto.interno, id = navegacion.contexto.id };
							break;

                        // Highest id for the interno, which is 12 in the same example; contexto.id
                        // plays no part here.
                        case "ultimo_item":
							s =
@"SELECT TOP 1 " + tabla + @".* FROM " + tabla + @"
WHERE
	interno = @interno
    AND NROITEM <> '000000'
ORDER BY
	id DESC
";

							argumentos = new { interno = navegacion.contexto.interno };
							break;

                        // An unknown operation throws before any connection is requested.
                        default:
                            throw new Exception("No se encontró la operación de navegación " + navegacion.operacion);

                    }
                    break;
			}

            /* -------------------------------------------------------
             *  EJECUTAR CONSULTA
             *  ----------------------------------------------------*/
            #region SQL Ejecutar consulta

			var cnx = await this.ObtenerConexion();
			cnx.EnriquecerConsola(s);

			var rs = await cnx.QueryAsync(s, argumentos);
			// When no row matches, for example when stepping past the last item, FirstOrDefault
			// gives null and that null becomes resultado.datos.
			var item_nuevo = rs.FirstOrDefault();

			#endregion

			resultado.datos = item_nuevo;
            resultado.sentencia = s;
			return resultado;
        }

        /// <summary>
        /// Brackets each dot-separated part after trimming spaces, leading '[' and trailing ']',
        /// and doubles any ']' left inside. For example, " dbo . [subitems] " becomes
        /// "[dbo].[subitems]" and "a]b" becomes "[a]]b]". A null name throws on Split.
        /// </summary>
        private static string CitarTabla(string tabla)
        {
            return string.Join(".", tabla.Split('.')
                .Select(parte => "[" + parte.Trim().TrimStart('[').TrimEnd(']').Replace("]", "]]") + "]"));
        }

        /// <summary>
        /// Preparar para navegar
        /// </summary>
        /// <param name="parametros"></param>
        /// <param name="item_nuevo"></param>
        public void PrepararNavegacion(Parametros parametros, MDdbo_subitems item_nuevo)
        {

		}

        #region IDispose Support

        /// <summary>
        /// Set by the first Dispose call, so later calls find it true and do nothing.
        /// </summary>
        private bool disposedValue = false; 

        /// <summary>
        /// Only flips the flag; nothing is released, whatever the value of disposing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
				disposedValue = true;
            }
        }

        #region EntraAlSistema

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
        #endregion
    }

}

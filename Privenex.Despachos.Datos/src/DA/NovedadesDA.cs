/*
 * Rebuilds and reads the Novedades table. ProcesarNovedadDia replaces every row of one novedad
 * type with today's rows from the table and columns that the TipoNovedad names, pasting those
 * names into the SQL. Seleccionar returns the novedades whose despachante CUIT and impo-expo CUIT
 * are both in the given lists.
 */
using Privenex.Despachos.Modelo.Model;
using Dapper;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.Despachos.Datos.DA
{
    public static class NovedadesDA
    {
        public static void ProcesarNovedadDia(TipoNovedad TipoNovedad)
        {
            using (var db = new SqlConnection(ConnectionString.Despachos()))
            {
                string ColumnaEstado = "";
                string ValuesEstado = "";
                // The Estado column is inserted only when the type names a source column for it;
                // otherwise both fragments stay empty and the insert uses five columns.
                if (TipoNovedad.ColumnaEstado != null)
                {
                    ColumnaEstado = ",Estado";
                    ValuesEstado = "," + TipoNovedad.ColumnaEstado;
                }
                // The delete runs before the insert, so rows of this type from earlier days are
                // dropped and only today's remain.
                db.Query("delete from Novedades where TipoNovedadID = @TipoNovedadID",
                    new { TipoNovedadID = TipoNovedad.ID });

                // "Today" is the server's getdate() compared by date only; for example, any time
                // stamp on the current server day matches.
                db.Query(
                    "insert into Novedades(Fecha,NroDespacho,TipoNovedadID,CuitImpoExpo,CuitDespachante" + ColumnaEstado + ")" +
                    " select " + TipoNovedad.ColumnaFecha + ", " + TipoNovedad.ColumnaNroDespacho + " , @TipoNovedadID, "
                    + TipoNovedad.ColumnaCuitImpoExpo + " , " + TipoNovedad.ColumnaCuitDespachante + ValuesEstado
                    + " from " + TipoNovedad.Tabla + " where cast(" + TipoNovedad.ColumnaFecha + " as date) = cast(getdate() as date)",
                    new { TipoNovedadID = TipoNovedad.ID });
            }
        }
        /// <summary>
        /// Dapper expands each list parameter into an IN list, and a row must match both lists to
        /// be returned.
        /// </summary>
        public static List<Novedades> Seleccionar(List<string> CuitsDespachantes, List<string> CuitsImpoExpo)
        {
            using (var db = new SqlConnection(ConnectionString.Despachos()))
            {
                return db.Query<Novedades>("select * from Novedades" +
                    " where Novedades.CuitDespachante in @CuitsDespachantes and Novedades.CuitImpoExpo in @CuitsImpoExpo",
                    new { CuitsDespachantes = CuitsDespachantes, CuitsImpoExpo = CuitsImpoExpo }).ToList();
            }
        }
    }
}

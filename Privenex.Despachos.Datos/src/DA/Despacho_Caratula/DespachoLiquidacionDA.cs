/*
 * Reads and writes the liquidation rows of a dispatch in the "DespachosContext" database through
 * three routes: the BaseDatosUtils helper, whose static ConnectionString is assigned just before
 * each of its calls, Dapper on a connection opened and disposed within the method, and
 * SqlUtils.Insertar. The two read methods turn the first table of a stored procedure result into
 * Despacho_Liquidacion objects. Delete, insert and update change the rows of one dispatch. The
 * finance methods flag rows as transferred or failed, and InsertarConcepto900 adds a concept 900
 * row that totals a fixed set of related concepts.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using GarneRen.General.BaseDatos.SQL;
using Dapper;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.Despachos.Datos.DA.Despacho_Caratula
{
    public static class DespachoLiquidacionDA
    {
        /// <summary>
        /// Builds one object per row of the first result table, so an empty result gives an empty
        /// list. Text columns go through ToString, so a database null becomes an empty string.
        /// NroDespacho is taken from the argument, not from the row.
        /// </summary>
        public static List<Despacho_Liquidacion> Seleccionar(string NroDespacho)
        {
            List<SqlParameter> ListaParametros = new List<SqlParameter>();

            ListaParametros.Add(new SqlParameter() { ParameterName = "NroDespacho", Value = NroDespacho, Direction = ParameterDirection.Input });

            // The static property is assigned on every call, so any value another caller left
            // there is replaced before the procedure runs.
            GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            DataSet ds = GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("SeleccionarDespachoLiquidacion", ListaParametros, true);

            List<Despacho_Liquidacion> Resultado = new List<Despacho_Liquidacion>();

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                Despacho_Liquidacion Item = new Despacho_Liquidacion();

                Item.CodigoConcepto = row["CodigoConcepto"].ToString();
                Item.FechaVencimientoMotivo = row["FechaVencimientoMotivo"].ToString();
                // A non-numeric amount makes float.Parse throw and aborts the whole read, unlike
                // the pending-transfer query below; a null amount leaves the default.
                if (row["MontoConcepto"] != DBNull.Value)
                    Item.MontoConcepto = float.Parse(row["MontoConcepto"].ToString());
                Item.MotivoGarantia = row["MotivoGarantia"].ToString();
                Item.NroDespacho = NroDespacho;
                Item.NroLinea = row["NroLinea"].ToString();
                Item.TipoObligacion = row["TipoObligacion"].ToString();

                Resultado.Add(Item);
            }

            return Resultado;
        }

        /// <summary>
        /// Deletes all liquidation rows of the dispatch through the stored procedure and discards
        /// whatever Query returns.
        /// </summary>
        public static void Eliminar(string NroDespacho)
        {
            using (IDbConnection con = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                con.Query("EliminarDespachoLiquidacion", new { NroDespacho = NroDespacho }, commandType: CommandType.StoredProcedure);
            }
        }

        /// <summary>
        /// Removes surrounding spaces from the dispatch number before writing, so " 12345 " is
        /// stored as "12345". A null object or a null number skips the trim and is passed to
        /// SqlUtils.Insertar as it is.
        /// </summary>
        public static void Insertar(Despacho_Liquidacion Liquidacion)
        {
            try
            {
                if (Liquidacion != null && Liquidacion.NroDespacho != null)
                {
                    Liquidacion.NroDespacho = Liquidacion.NroDespacho.Trim();
                }

                // Any exception from the insert is passed on to the caller, so a row that was not
                // written is reported.
                SqlUtils.Insertar(Liquidacion, ConnectionString.Despachos(), null, true);
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace of the exception.
                throw;
            }
        }

        /// <summary>
        /// Every field is sent as a named parameter, so Liquidacion must not be null, because its
        /// properties are read while the parameter object is built.
        /// </summary>
        public static void Actualizar(Despacho_Liquidacion Liquidacion)
        {
            using (IDbConnection con = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                con.Query("ActualizarDespachoLiquidacion", new { NroDespacho = Liquidacion.NroDespacho, NroLinea = Liquidacion.NroLinea, FechaVencimientoMotivo = Liquidacion.FechaVencimientoMotivo, MotivoGarantia = Liquidacion.MotivoGarantia, MontoConcepto = Liquidacion.MontoConcepto, TipoObligacion = Liquidacion.TipoObligacion, CodigoConcepto = Liquidacion.CodigoConcepto }, commandType: CommandType.StoredProcedure);
            }
        }

        /// <summary>
        /// Takes no parameters and returns pending rows for all dispatches, so NroDespacho is read
        /// from each row. Parse failures are swallowed, so a row with a null or non-numeric amount
        /// is still returned with the default value.
        /// </summary>
        public static List<Despacho_Liquidacion> SeleccionarPendientesTransferirFinanzas()
        {
            GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            DataSet ds = GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("SeleccionarLiquidacionesPendientesTransferirFinanzas", null, true);

            List<Despacho_Liquidacion> Resultado = new List<Despacho_Liquidacion>();

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                Despacho_Liquidacion Item = new Despacho_Liquidacion();

                Item.CodigoConcepto = row["CodigoConcepto"].ToString();
                Item.FechaVencimientoMotivo = row["FechaVencimientoMotivo"].ToString();
                
                try
                {
                    Item.MontoConcepto = float.Parse(row["MontoConcepto"].ToString());
                }
                catch (Exception)
                {

                }

                Item.MotivoGarantia = row["MotivoGarantia"].ToString();
                Item.NroDespacho = row["NroDespacho"].ToString();
                Item.NroLinea = row["NroLinea"].ToString();
                Item.TipoObligacion = row["TipoObligacion"].ToString();

                try
                {
                    // Boolean.Parse accepts "True" and "False" in any case, which is what a bit
                    // column gives through ToString. A database null gives "", the parse throws,
                    // and the default stays.
                    Item.TransferidoFinanzas = Boolean.Parse(row["TransferidoFinanzas"].ToString());
                }
                catch (Exception)
                {

                }

                Resultado.Add(Item);
            }

            return Resultado;
        }

        /// <summary>
        /// Sets the transferred flag through a stored procedure and ignores any result set it
        /// returns.
        /// </summary>
        public static void MarcarTransferidoFinanzas(string NroDespacho)
        {
            List<SqlParameter> ListaParametros = new List<SqlParameter>();

            ListaParametros.Add(new SqlParameter() { ParameterName = "NroDespacho", Value = NroDespacho, Direction = ParameterDirection.Input });

            GarneRen.General.BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            GarneRen.General.BaseDatosUtils.EjecutarStoredProcedure("MarcarTransferidoFinanzasLiquidacion", ListaParametros, true);
        }

        public static void MarcarErrorTransferirFinanzas(string NroDespacho)
        {
            using (IDbConnection con = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Flags every liquidation row of the dispatch, not one line. The column name is
                // used exactly as it appears in the table.
                con.Query("update Despacho_Liquidacion set ErrorTranferirFinanzas = 1 where NroDespacho = @NroDespacho", new { NroDespacho = NroDespacho });
            }
        }

        /// <summary>
        /// Adds a single type 'P' row with concept 900 whose amount is the sum of the type 'P' rows
        /// with concept 429 or 450 to 472. It does so only when no such 900 row exists yet and at
        /// least one related row does, so a second call finds the 900 row and inserts nothing.
        /// </summary>
        public static void InsertarConcepto900(string NroDespacho)
        {
            using (IDbConnection con = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                int CantidadConcepto900 = con.Query<int>("select count(*) from Despacho_Liquidacion where NroDespacho = @NroDespacho and TipoObligacion = 'P' and CodigoConcepto = '900'", new { NroDespacho = NroDespacho }).FirstOrDefault();
                // This concept list must stay identical to the one in the sum query below, or the
                // count and the total would cover different rows.
                int CantidadConceptosRelacionados = con.Query<int>("select count(*) from Despacho_Liquidacion where NroDespacho = @NroDespacho and TipoObligacion = 'P' and CodigoConcepto in ('429','450','451','452','453','454','455','456','457','458','459','460','461','462','463','464','465','466','467','468','469','470','471','472')", new { NroDespacho = NroDespacho }).FirstOrDefault();

                if (CantidadConcepto900 == 0 && CantidadConceptosRelacionados > 0)
                {
                    // For example, rows 450 = 100 and 460 = 25.5 give 125.5. SUM returns null when
                    // every related amount is null, and then nothing is inserted.
                    double? Monto = con.Query<double?>("select sum(MontoConcepto) from despacho_liquidacion where NroDespacho = @NroDespacho and TipoObligacion = 'P' and CodigoConcepto in ('429','450','451','452','453','454','455','456','457','458','459','460','461','462','463','464','465','466','467','468','469','470','471','472')", new { NroDespacho = NroDespacho }).FirstOrDefault();
                    // The next line number is one past the highest NroLinea of any type in the
                    // dispatch. Lines "1", "2" and "7" give 8. Every NroLinea of the dispatch must
                    // convert to int for the cast to succeed.
                    int? NroLinea = con.Query<int?>("select max(cast(NroLinea as int)) + 1 from despacho_liquidacion where NroDespacho = @NroDespacho", new { NroDespacho = NroDespacho }).FirstOrDefault();

                    if (Monto != null)
                    {
                        con.Query("Insert into Despacho_Liquidacion(NroDespacho,MontoConcepto,TipoObligacion,CodigoConcepto,NroLinea)values(@NroDespacho,@Monto,'P','900',@NroLinea)", new { NroDespacho = NroDespacho, Monto = Monto, NroLinea = NroLinea });
                    }
                }
            }
        }
    }
}

/*
 * Writes the liquidation total of a dispatch with Dapper, and each method opens and disposes its
 * own connection. Insertar also copies the amount to pay into the dispatch header.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using Dapper;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace Privenex.Despachos.Datos.DA.Despacho_Caratula
{
    public static class DespachoLiquidacionTotalDA
    {
        public static void Eliminar(string NroDespacho)
        {
            using (IDbConnection con = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                con.Query("EliminarDespachoLiquidacionTotal", new { NroDespacho = NroDespacho }, commandType: CommandType.StoredProcedure);
            }
        }
        /// <summary>
        /// Runs two separate statements on one connection without a transaction, so if the header
        /// update fails, the inserted total row remains.
        /// </summary>
        public static void Insertar(Despacho_LiquidacionTotal Despacho_LiquidacionTotal)
        {
            using (IDbConnection con = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                con.Query("InsertarDespachoLiquidacionTotal", new { NroDespacho = Despacho_LiquidacionTotal.NroDespacho, NroLiq = Despacho_LiquidacionTotal.NroLiq, MontoPagar = Despacho_LiquidacionTotal.MontoPagar, MontoGaran = Despacho_LiquidacionTotal.MontoGaran, CodigoDivisa = Despacho_LiquidacionTotal.CodigoDivisa, CodigoEstado = Despacho_LiquidacionTotal.CodigoEstado }, commandType: CommandType.StoredProcedure);


                if (Despacho_LiquidacionTotal != null && Despacho_LiquidacionTotal.NroDespacho != null)
                {
                    // In C# the @ before NroDespacho only marks a verbatim identifier, so the
                    // parameter name is still NroDespacho and matches @NroDespacho in the SQL.
                    con.Query("update Despacho set TotalPagado = @TotalPagado where NroDespacho = @NroDespacho", new { TotalPagado = Despacho_LiquidacionTotal.MontoPagar, @NroDespacho = Despacho_LiquidacionTotal.NroDespacho });
                }
            }
        }
    }
}

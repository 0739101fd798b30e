/*
 * Reads, adds and flags invoice closure rows in CierreFactura on the Despachos connection string.
 * Queries go through Dapper and inserts through SqlUtils.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using Privenex.Despachos.Modelo.Model;
using GarneRen.General.BaseDatos.SQL;

namespace Privenex.Despachos.Datos.DA
{
    public static class CierreFacturaDA
    {
        /// <summary>
        /// Dapper expands each list into an IN parameter list, and a row must match both lists. A
        /// row is returned if FechaCierre is null, falls in year 2000, or is later than 40 days
        /// before now, so a closure 41 days old is dropped. Highest id comes first.
        /// </summary>
        public static List<CierreFactura> Seleccionar(List<string> CuitsDespachantes, List<string> CuitsImpoExpo)
        {
            using (var conn = new SqlConnection(ConnectionString.Despachos()))
                return conn.Query<CierreFactura>("Select * from CierreFactura where CuitDespa in @CuitsDespachantes and CuitImpoExpo in @CuitsImpoExpo " +
                    "and (FechaCierre is null or year(FechaCierre) = 2000 or FechaCierre > DATEADD(DAY, -40, getdate())) order by id desc",
                    new { CuitsDespachantes, CuitsImpoExpo }).ToList();
        }

        public static void Insertar(CierreFactura CierreFactura)
        {
            SqlUtils.Insertar(CierreFactura, ConnectionString.Despachos());
        }

        /// <summary>
        /// Sets NextAction to 1 on every row with this point of sale and invoice number, which can
        /// be more than one row.
        /// </summary>
        public static void ReEnviar(string PuntoVenta, string NroFactura)
        {
            using (var conn = new SqlConnection(ConnectionString.Despachos()))
                conn.Query("update CierreFactura set NextAction = 1 where PuntoVenta = @PuntoVenta and NroFactura = @NroFactura", new { PuntoVenta, NroFactura });
        }
    }
}

/*
 * Deletes and inserts third-party entries (Despacho_Terceros) for a dispatch in the
 * "DespachosContext" database, each through a stored procedure. Deletion goes through the static
 * BaseDatosUtils helper, which needs its connection string set first; insertion goes through
 * Dapper on a new connection.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using GarneRen.General;
using Dapper;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace Privenex.Despachos.Datos.DA.Despacho_Caratula
{
    public static class DespachoTercerosDA
    {
        public static void Eliminar(string NroDespacho)
        {
            List<SqlParameter> parms = new List<SqlParameter>();

            SqlParameter param = new SqlParameter();
            param.ParameterName = "NroDespacho";
            param.Value = NroDespacho;
            param.Direction = ParameterDirection.Input;
            parms.Add(param);

            // The connection string is static, so it is set right before the call to make sure the
            // procedure runs against this database.
            BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            BaseDatosUtils.EjecutarStoredProcedure("EliminarDespachoTerceros", parms, true);
        }

        public static void Insertar(Despacho_Terceros DespachoTerceros)
        {
            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Each call passes one Despacho_Terceros object's fields to the procedure. Query
                // is used only for its side effect, and its result is discarded.
                cn.Query("InsertarDespachoTerceros",
                new
                {
                    @nrodespacho = DespachoTerceros.NroDespacho,
                    @codigotipodocumento = DespachoTerceros.CodigoTipoDocumento,
                    @domicilio = DespachoTerceros.Domicilio,
                    @nombre = DespachoTerceros.Nombre,
                    @numerodocumento = DespachoTerceros.NumeroDocumento
                },
                commandType: CommandType.StoredProcedure);
            }
        }
    }
}
